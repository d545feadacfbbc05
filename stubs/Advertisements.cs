// Stand-in for the Unity Ads service (UnityEngine.Advertisements); it is not the ad service. It holds
// only the member that AdManager calls, and shows no ad: it prints that one was shown.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static void Show(string placementId) {
			Debug.Log("Ad shown: " + placementId);
		}
	}
}
