using System;
using UnityEngine;

public class ScoreManager : MonoBehaviour {
	
	public bool script;
	

	public static int score;
		
	public bool isGrounded = true;

	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}

	/// <summary>
	/// Every object entering is destroyed, whatever its tag; only Scoretrigger objects add a point.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		Destroy(other.gameObject);
		if (other.tag == "Scoretrigger") 
		{
			ScoreManager1.score++;
		}
	}

}
