// Stand-in for the game's ad SDK: no ad network runs; a loaded video shown counts as watched.
using UnityEngine;

public class ZalrefenSdk {
	public static ZalrefenSdk Instance = new ();
	public AdMob adMob = new ();
	public void HideBanner () => Debug.Log ("Banner hidden");
	public void ShowNative () => Debug.Log ("Native ad shown");
}

public class AdMob {
	public bool Rewardsuccess;
	public RewardBasedVideo rewardBasedVideo = new ();
}

public class RewardBasedVideo {
	public bool Loaded = true;
	public bool IsLoaded () => Loaded;

	public void Show () {
		if (Loaded)
			ZalrefenSdk.Instance.adMob.Rewardsuccess = true;
	}
}
