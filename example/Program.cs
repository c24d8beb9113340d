// Does Unity's part: builds the scenes in code, sends Awake, Start and Update, taps buttons.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Each call makes a new GameObject, so every component built here sits alone on its own object
	/// next to that object's Transform.
	/// </summary>
	static T Add<T> () where T : Component, new() => new GameObject ().AddComponent<T> ();

	public static JetSelection Menu (int jets)
	{
		var menu = Add<JetSelection> ();
		menu.JetMainImage = Add<Image> ();
		menu.JetInfoImage = Add<Image> ();
		menu.AllJetMainImages = new Sprite[jets];
		menu.AllJetInfoImages = new Sprite[jets];
		menu.Glows = new Image[jets];
		for (int i = 0; i < jets; i++) {
			menu.AllJetMainImages[i] = new Sprite ();
			menu.AllJetInfoImages[i] = new Sprite ();
			menu.Glows[i] = Add<Image> ();
		}
		menu.UseButton = Add<Button> ();
		menu.WatchVideo = new GameObject ();
		var watch = Add<Button> ();
		// The Image goes on the button's own object because Button.image looks it up there;
		// without it the Watch button would have no image to swap.
		watch.gameObject.AddComponent<Image> ();
		// This makes the button child 0 of WatchVideo, which is where the tests fetch it with
		// GetChild(0).
		watch.transform.SetParent (menu.WatchVideo.transform);
		menu.pleaseWait = new GameObject ();
		menu.pleaseWait.SetActive (false);
		menu.LockSprite = new Sprite ();
		// Awake is sent only after every field above is filled, so it sees the whole menu, with
		// all three per-jet arrays the same length.
		menu.gameObject.SendMessage ("Awake");
		return menu;
	}

	public static LevelHandler Level (int jets)
	{
		var camera = Add<Camera> ().gameObject;
		// Camera.main finds the camera by this tag, and the level reads it to reach the
		// FlightView.
		camera.tag = "MainCamera";
		camera.AddComponent<FlightView> ();
		// Awake sets each static Instance that the level is expected to fill in with the chosen
		// jet's transform and weapon controller.
		Add<MapCanvasController> ().gameObject.SendMessage ("Awake");
		Add<BasicUIPack.GameManager> ().gameObject.SendMessage ("Awake");
		var spawn = new GameObject { tag = "Respawn" };
		// The chosen jet is expected to take exactly this position and rotation, found through the
		// Respawn tag.
		spawn.transform.position = new Vector3 (10, 20, 30);
		spawn.transform.rotation = new Quaternion (0, 1, 0, 0);
		var level = Add<LevelHandler> ();
		level.PositionTag = "Respawn";
		level.AllJets = new GameObject[jets];
		for (int i = 0; i < jets; i++) {
			var jet = level.AllJets[i] = new GameObject { tag = "Player" };
			jet.AddComponent<WeaponController> ();
			jet.AddComponent<Collider> ();
			// Every jet starts inactive; after Start the chosen one should be the one made active.
			jet.SetActive (false);
		}
		return level;
	}

	public static void Main ()
	{
		var menu = Menu (3);
		menu.OnJetButtonClick (2);
		Console.WriteLine ($"Pick jet 2: Watch Video shown {menu.WatchVideo.activeSelf}");
		menu.OnWatchVideoClick ();
		// Update comes after the Watch click, in the same order the tests use to unlock a jet.
		menu.gameObject.SendMessage ("Update");
		Console.WriteLine ($"Video watched: current jet {JetSelection.CurrentJet}");
		// Loading LoadingScene here empties the stub's scene list, so the level below is built in
		// a fresh scene.
		menu.OnUseButtonClick ();
		Console.WriteLine ("Use: loaded " + Application.loadedLevelName);
		var level = Level (3);
		level.gameObject.SendMessage ("Start");
		var jet = level.AllJets[2];
		Console.WriteLine ($"Level: jet at {jet.transform.position}, active {jet.activeSelf}, camera on it {Camera.main.GetComponent<FlightView> ().Target == jet}");
		var assigner = Add<PlayerPositionAssigner> ();
		assigner.PlayerTag = "Player";
		// With MainCamera as the position tag, the jet is moved to the camera object's position.
		assigner.PositionTag = "MainCamera";
		assigner.ChangePosition ();
		Console.WriteLine ($"ChangePosition: jet at {jet.transform.position}");
		var warning = Add<DistanceWarningTrigger> ();
		warning.Tag = "Player";
		warning.OnTriggerEnter (jet.GetComponent<Collider> ());
	}
}
