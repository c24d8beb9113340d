/*
 * Runs a jet-selection screen where picking a jet shows its sprites and glow, and either makes it
 * current or offers a rewarded video to unlock it. Unlock state is kept in PlayerPrefs as
 * "Jet"+index = 1. Starting a video stores the pending jet in "JetToOpen" and sets a
 * "WatchedClicked" flag. Update then polls the SDK's reward success, and GiveReward unlocks the
 * pending jet. CurrentJet is static so a later scene can read the choice.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class JetSelection : MonoBehaviour {

	public Image JetMainImage,JetInfoImage;
	public bool InsideGamePlay,StoreClicked;
	public Sprite[] AllJetMainImages,AllJetInfoImages;
	public Image[] Glows;
	public Button UseButton;
	public GameObject WatchVideo;
	public int OpenJetsCount;
	public static int CurrentJet;
	public GameObject pleaseWait;
	public bool VideoStarted;
	public Sprite LockSprite;

	void Awake()
	{
		// Jet 0 is written as unlocked on every Awake, so JetOpen(0) always holds.
		PlayerPrefs.SetInt("Jet" + 0,1);
	}
	void Start () {
	}
	public void OnStoreButtonClick()
	{
		StoreClicked = true;
		// StoreClicked makes Use and Back only hide this panel instead of loading a scene.
		gameObject.SetActive(true);
	}

	public void OnWatchVideoClick()
	{
		ZalrefenSdk.Instance.adMob.rewardBasedVideo.Show();
		// VideoStarted gates the reward polling in Update.
		VideoStarted = true;
		PlayerPrefs.SetInt ("WatchedClicked", 1);
	}
	public void GiveReward()
	{
		Debug.Log ("Give reward");
		// Clearing the flag before unlocking means a second call does nothing until the video is
		// clicked again.
		if (PlayerPrefs.GetInt ("WatchedClicked") == 1) {
			PlayerPrefs.SetInt ("WatchedClicked", 0);
			Debug.Log ("watchecd found");
		
			VideoStarted = false;
			JetEnabled (PlayerPrefs.GetInt("JetToOpen"));
			PlayerPrefs.SetInt ("JetToOpen", 0);
			// Resetting the SDK's success flag stops Update from granting the reward again.
			ZalrefenSdk.Instance.adMob.Rewardsuccess = false;
		}
	}
	public void VideoCancelled()
	{
		if (PlayerPrefs.GetInt ("WatchedClicked") == 1) {
			PlayerPrefs.SetInt ("WatchedClicked", 0);

			Debug.Log ("Prefs Deleted");
		}
	}
	public bool JetOpen(int number)
	{
		// An unwritten key reads as 0, so any jet never unlocked counts as locked.
		return PlayerPrefs.GetInt("Jet"+number,0) == 1 ;

	}
	public void JetEnabled(int number)
	{
		Debug.Log ("Jet opened " + number);
		PlayerPrefs.SetInt ("Jet" + number, 1);
		// Re-running the click handler refreshes the UI, so the newly opened jet becomes current
		// with Use enabled.
		OnJetButtonClick(number);
	}

	public void OnJetButtonClick(int JetNumber)
	{
		if (JetOpen (JetNumber)) {
			UseButton.interactable = true;
			WatchVideo.SetActive (false);
			CurrentJet = JetNumber;

		} else {
			UseButton.interactable = false;
			WatchVideo.SetActive (true);
			// JetToOpen is only recorded when a video is loaded. Otherwise the watch button shows
			// LockSprite and is disabled.
			if (ZalrefenSdk.Instance.adMob.rewardBasedVideo.IsLoaded ()) {
				WatchVideo.transform.GetChild (0).GetComponent<Button> ().image.overrideSprite = null;
				WatchVideo.transform.GetChild (0).GetComponent<Button> ().interactable = true;
				PlayerPrefs.SetInt ("JetToOpen", JetNumber);
			} else {
				WatchVideo.transform.GetChild (0).GetComponent<Button> ().image.overrideSprite = LockSprite;
				WatchVideo.transform.GetChild (0).GetComponent<Button> ().interactable = false;

			}
		}
		SetGlow (JetNumber);
		JetMainImage.overrideSprite = AllJetMainImages [JetNumber];
		JetInfoImage.overrideSprite = AllJetInfoImages [JetNumber];
	}

	public void OnUseButtonClick()
	{
		if (StoreClicked) {
			gameObject.SetActive (false);
			StoreClicked = false;
			return;
		}
		pleaseWait.SetActive (true);
		// Outside store mode, Use loads the loading scene, and the static CurrentJet carries the
		// choice across.
		Application.LoadLevel("LoadingScene");
		ZalrefenSdk.Instance.HideBanner();
		ZalrefenSdk.Instance.ShowNative();
	}

	public void SetGlow(int x)
	{
		// Only the glow at index x is shown. An x outside the array hides every glow.
		for (int i = 0; i < Glows.Length; i++) {
			if (i == x) {
				Glows[i].gameObject.SetActive(true);
			} else {
				Glows[i].gameObject.SetActive(false);
			}
		}

	}
	public void OnBackButtonClick()
	{
		if (InsideGamePlay) {
			Application.LoadLevel ("MainMenu");
		} else if (StoreClicked) {
			StoreClicked = false;
			gameObject.SetActive (false);
		} else {
			gameObject.SetActive (false);
		}
	}

	void Update()
	{
		if (ZalrefenSdk.Instance.adMob.Rewardsuccess && VideoStarted) {
			GiveReward ();
		}
	}
}
