/*
 * Runs the menu, level, position assigner and distance warning through the stub engine and checks
 * their effects. xUnit makes a new instance for each test, so every test gets a fresh six-jet menu
 * and a new SDK whose video is loaded. Console output goes to a StringWriter, so Debug.Log and SDK
 * messages can be searched. Nothing here resets PlayerPrefs or the static CurrentJet, so those
 * keep values from earlier tests.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JetsTests {
	StringWriter log = new ();
	/// <summary>
	/// Field initializers run before the constructor body, so the menu's Awake output is not
	/// captured in log.
	/// </summary>
	JetSelection menu = Program.Menu (6);

	public JetsTests ()
	{
		System.Console.SetOut (log);
		// This empties the scene list of the menu's objects, which stay usable but can't be found
		// by tag, and sets loadedLevelName to null, which StoreAndBack relies on.
		Application.LoadLevel (null);
		// A new SDK resets Loaded and Rewardsuccess, which PickJet and the video tests change.
		ZalrefenSdk.Instance = new ZalrefenSdk ();
	}

	Button Watch => menu.WatchVideo.transform.GetChild (0).GetComponent<Button> ();

	/// <summary>
	/// In the stub SDK, the Watch click shows a loaded video and marks the reward as earned, and
	/// Update then acts on it.
	/// </summary>
	void Unlock (int jet)
	{
		menu.OnJetButtonClick (jet);
		menu.OnWatchVideoClick ();
		menu.gameObject.SendMessage ("Update");
	}

	[Fact]
	public void PickJet ()
	{
		menu.OnJetButtonClick (0);
		// Jet 0 is expected to be open from the start, so Use is enabled and no video is offered.
		Assert.True (menu.UseButton.interactable);
		Assert.False (menu.WatchVideo.activeSelf);
		menu.OnJetButtonClick (1);
		Assert.False (menu.UseButton.interactable);
		Assert.Equal (1, PlayerPrefs.GetInt ("JetToOpen"));
		Assert.True (menu.Glows[1].gameObject.activeSelf);
		Assert.Same (menu.AllJetMainImages[1], menu.JetMainImage.overrideSprite);
		// With no video loaded, the Watch button should be disabled and show the lock sprite.
		ZalrefenSdk.Instance.adMob.rewardBasedVideo.Loaded = false;
		menu.OnJetButtonClick (1);
		Assert.False (Watch.interactable);
		Assert.Same (menu.LockSprite, Watch.image.overrideSprite);
	}

	[Fact]
	public void VideoUnlocksJet ()
	{
		Unlock (2);
		Assert.True (menu.JetOpen (2));
		Assert.Equal (2, JetSelection.CurrentJet);
	}

	[Fact]
	public void OnlyAFinishedVideoUnlocksOneJet ()
	{
		Unlock (3);
		menu.OnJetButtonClick (4);
		// The reward flag is set by hand without a Watch click for jet 4, and that must not unlock
		// it.
		ZalrefenSdk.Instance.adMob.Rewardsuccess = true;
		menu.gameObject.SendMessage ("Update");
		Assert.False (menu.JetOpen (4));
		menu.OnJetButtonClick (5);
		menu.OnWatchVideoClick ();
		// A cancelled video must not unlock jet 5 even though the stub already set the reward on
		// Show.
		menu.VideoCancelled ();
		menu.gameObject.SendMessage ("Update");
		Assert.False (menu.JetOpen (5));
	}

	[Fact]
	public void UseLoadsLevel ()
	{
		menu.OnUseButtonClick ();
		Assert.Equal ("LoadingScene", Application.loadedLevelName);
		Assert.Contains ("Banner hidden", log.ToString ());
		Assert.Contains ("Native ad shown", log.ToString ());
	}

	[Fact]
	public void StoreAndBack ()
	{
		menu.gameObject.SetActive (false);
		menu.OnStoreButtonClick ();
		Assert.True (menu.gameObject.activeSelf);
		// After the menu was opened through the store, Use only hides it, so no level is loaded
		// and the name stays null.
		menu.OnUseButtonClick ();
		Assert.False (menu.gameObject.activeSelf);
		Assert.Null (Application.loadedLevelName);
		menu.OnStoreButtonClick ();
		menu.OnBackButtonClick ();
		Assert.False (menu.gameObject.activeSelf);
		// During gameplay, Back loads MainMenu instead of just hiding the menu.
		menu.InsideGamePlay = true;
		menu.OnBackButtonClick ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelPlacesJet ()
	{
		var level = Program.Level (2);
		// CurrentJet is static and is read on Start, so it must be set before the message is sent.
		JetSelection.CurrentJet = 1;
		level.gameObject.SendMessage ("Start");
		var jet = level.AllJets[1];
		Assert.Equal (new Vector3 (10, 20, 30), jet.transform.position);
		Assert.Equal (new Quaternion (0, 1, 0, 0), jet.transform.rotation);
		Assert.True (jet.activeSelf);
		Assert.Same (jet, Camera.main.GetComponent<FlightView> ().Target);
		Assert.Same (jet.transform, MapCanvasController.Instance.playerTransform);
		Assert.Same (jet.GetComponent<WeaponController> (), BasicUIPack.GameManager.Instance.CurrentWeaponController);
	}

	/// <summary>
	/// x goes into both position and rotation, so a test can tell which of the two was moved.
	/// </summary>
	static Transform At (float x, string tag = "Untagged")
	{
		var o = new GameObject { tag = tag }.transform;
		o.position = new Vector3 (x, 0, 0);
		o.rotation = new Quaternion (x, 0, 0, 0);
		return o;
	}

	[Fact]
	public void ChangePositionByTags ()
	{
		var player = At (1, "Player");
		At (5, "Finish");
		var assigner = new GameObject ().AddComponent<PlayerPositionAssigner> ();
		assigner.PlayerTag = "Player";
		assigner.PositionTag = "Finish";
		assigner.ChangePosition ();
		Assert.Equal (new Vector3 (5, 0, 0), player.position);
		// Only the position follows the target: the rotation keeps the player's own x of 1, not
		// the target's 5.
		Assert.Equal (new Quaternion (1, 0, 0, 0), player.rotation);
	}

	[Fact]
	public void StartMovesByTransforms ()
	{
		var assigner = new GameObject ().AddComponent<PlayerPositionAssigner> ();
		// These flags make Start move the player by the given transforms rather than by tags; the
		// rotation again stays at 1 while the position goes from 1 to 8.
		assigner.SwitchOnStart = assigner.BasedonTrasnfrom = true;
		assigner.PlayerTransform = At (1);
		assigner.PositionTransform = At (8);
		assigner.gameObject.SendMessage ("Start");
		Assert.Equal (new Vector3 (8, 0, 0), assigner.PlayerTransform.position);
		Assert.Equal (new Quaternion (1, 0, 0, 0), assigner.PlayerTransform.rotation);
	}

	bool Warns (string tag, bool firstEnter, bool enter, string otherTag = "Player")
	{
		var warning = new GameObject ().AddComponent<DistanceWarningTrigger> ();
		warning.Tag = tag;
		warning.FirstEnter = firstEnter;
		var other = new GameObject ().AddComponent<Collider> ();
		other.gameObject.tag = otherTag;
		// Clearing the log makes each call report only its own enter or exit, so one test can call
		// this several times.
		log.GetStringBuilder ().Clear ();
		if (enter)
			warning.OnTriggerEnter (other);
		else
			warning.OnTriggerExit (other);
		return log.ToString ().Contains ("Warning Move Back");
	}

	[Fact]
	public void WarnsWhenPlayerEnters ()
	{
		Assert.True (Warns ("Player", false, true));
	}

	[Fact]
	public void WarningRules ()
	{
		// With FirstEnter set, entering gives no warning but leaving does; another tag, the
		// Untagged tag and an empty tag never warn.
		Assert.False (Warns ("Player", true, true));
		Assert.True (Warns ("Player", true, false));
		Assert.False (Warns ("Player", false, true, "Enemy"));
		Assert.False (Warns ("Untagged", false, true, "Untagged"));
		Assert.False (Warns ("Untagged", true, false, "Untagged"));
		Assert.False (Warns ("", false, true, ""));
	}
}
