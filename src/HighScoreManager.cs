using UnityEngine;
using UnityEngine.UI;

public class HighScoreManager : MonoBehaviour {
	private Text text;
	// Use this for initialization
	public virtual void Start () {
	}

	public virtual void Awake() 
	{text = GetComponent<Text>();
	}

	// Update is called once per frame
	public virtual void Update () {
		// Shows 0 until a HighScore has been saved.
		text.text = "HighScore: " + PlayerPrefs.GetInt ("HighScore");
        

	}
}
