using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour {

	// Shows the rewarded video ad through the ad service.
	public static void ShowRewardedAd(){
		Advertisement.Show ("rewardedVideo");
	}
}
