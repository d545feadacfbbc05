/*
 * Keeps the run's score in a static field that other scripts raise and shows it in the attached
 * Text each frame. It also stores progress in PlayerPrefs: "HighScore" keeps the best score, and
 * each multiple of 100 from 100 to 1200 sets a level key to 1. The P key deletes stored level keys
 * and E resets the high score.
 */
using UnityEngine;
using UnityEngine.UI;


public class ScoreManager1: MonoBehaviour{
	public static int score;
	
	private Text text;

	public static int highscore;

	public virtual void Awake()
	{
		text = GetComponent<Text>();
		// Each scene load with this component sets the shared static score back to zero.
		score = 0;
	}
	
	// Update is called once per frame
	
	public virtual void Update()
	{
		if(Input.GetKey(KeyCode.P)){
			PlayerPrefs.DeleteKey ("leveltwo");
			PlayerPrefs.DeleteKey ("levelthree");
			PlayerPrefs.DeleteKey ("levelfour");
			PlayerPrefs.DeleteKey ("levelfive");
			PlayerPrefs.DeleteKey ("levelsix");
			PlayerPrefs.DeleteKey ("levelseven");
			PlayerPrefs.DeleteKey ("leveleight");
			PlayerPrefs.DeleteKey ("levelnine");
			PlayerPrefs.DeleteKey ("levelten");
			PlayerPrefs.DeleteKey ("leveleleven");
		}

		// An unsaved "HighScore" reads as 0, so the first positive score is stored.
		if(score > PlayerPrefs.GetInt ("HighScore"))
			PlayerPrefs.SetInt ("HighScore", score);

		if(Input.GetKey(KeyCode.E))
			PlayerPrefs.SetInt ("HighScore", 0);

	
		text.text = "Score: " + score;

		// These checks use ==, so a key is set only while score sits exactly on a threshold during
		// an Update; a jump from 99 to 101 between frames skips the 100 check.
		if(score == 100)
		{
			PlayerPrefs.SetInt("leveltwo", 1);
			Debug.Log ("se desbloqueo el nivel 2");
		}
		if(score == 200)
		{
			PlayerPrefs.SetInt("levelthree", 1);
			Debug.Log ("se desbloqueo el nivel 3");
		}
		if(score == 300)
		{
			PlayerPrefs.SetInt("levelfour", 1);
			Debug.Log ("se desbloqueo el nivel 4");
		}
		if(score == 400)
		{
			PlayerPrefs.SetInt("levelfive", 1);
			Debug.Log ("se desbloqueo el nivel 5");
		}
		
		if(score == 500)
		{
			PlayerPrefs.SetInt("levelsix", 1);
			Debug.Log ("se desbloqueo el nivel 6");
		}
		if(score == 600)
		{
			PlayerPrefs.SetInt("levelseven", 1);
			Debug.Log ("se desbloqueo el nivel 7");
		}
		if(score == 700)
		{
			PlayerPrefs.SetInt("leveleight", 1);
			Debug.Log ("se desbloqueo el nivel 8");
		}	
		if(score == 800)
		{
			PlayerPrefs.SetInt("levelnine", 1);
			Debug.Log ("se desbloqueo el nivel 9");
		}
		if(score == 900)
		{
			PlayerPrefs.SetInt("levelten", 1);
			Debug.Log ("se desbloqueo el nivel 10");
		}

		if(score == 1000)
		{
			PlayerPrefs.SetInt("leveleleven", 1);
			Debug.Log ("se desbloqueo el nivel 11");
		}

		if(score == 1100)
		{
			PlayerPrefs.SetInt("leveltwelve", 1);
			Debug.Log ("se desbloqueo el nivel 12");
		}

		if(score == 1200)
		{
			PlayerPrefs.SetInt("levelthirdteen", 1);
			Debug.Log ("se desbloqueo el nivel 13");
		}
		
	}
}
