/*
 * MainMenu starts a rewarded ad and sets Adlisto, and Update then counts timerAd down from 1
 * second and loads "Main Menu" at zero. retryLevel reloads the current level.
 */
using UnityEngine;

public class GameOverMenu : MonoBehaviour {
	public AdManager admanager;

	public bool Adlisto;
	public float timerAd = 1;

	// Use this for initialization
	public virtual void Start () {

	}

	// Update is called once per frame
	public virtual void Update () {
		if (Adlisto) {
			timerAd -= Time.deltaTime;
			if (timerAd <= 0) {
				Application.LoadLevel("Main Menu");
				Adlisto = false;
			}
		}
	}

	public virtual void  retryLevel (){
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual void MainMenu()
	{
		Adlisto = true;
		AdManager.ShowRewardedAd();
	}
}
