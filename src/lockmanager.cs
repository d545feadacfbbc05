/*
 * Start reads the unlock keys for levels two to ten and hides the scene object LockedLevelN for
 * each key equal to 1. A missing key reads as 0 and leaves its lock shown.
 */
using UnityEngine;

public class lockmanager : MonoBehaviour {



	// Use this for initialization
	public virtual void Start () 
	{
		// GameObject.Find sees only active objects, so each LockedLevel object must be active when
		// Start runs.
		if (PlayerPrefs.GetInt ("leveltwo") == 1)
			GameObject.Find("LockedLevel2").active=false;
		if (PlayerPrefs.GetInt ("levelthree") == 1)
			GameObject.Find("LockedLevel3").active=false;
		if (PlayerPrefs.GetInt ("levelfour") == 1)
			GameObject.Find("LockedLevel4").active=false;
		if (PlayerPrefs.GetInt ("levelfive") == 1)
			GameObject.Find("LockedLevel5").active=false;
		if (PlayerPrefs.GetInt ("levelsix") == 1)
			GameObject.Find("LockedLevel6").active=false;
		if (PlayerPrefs.GetInt ("levelseven") == 1)
			GameObject.Find("LockedLevel7").active=false;
		if (PlayerPrefs.GetInt ("leveleight") == 1)
			GameObject.Find("LockedLevel8").active=false;
		if (PlayerPrefs.GetInt ("levelnine") == 1)
			GameObject.Find("LockedLevel9").active=false;
		if (PlayerPrefs.GetInt ("levelten") == 1)
			GameObject.Find("LockedLevel10").active=false;
	
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{

	}
}
