using UnityEngine;

public class splashscreenmanager : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	public virtual void iniciar(){
		// Starts play at the first level scene.
		Application.LoadLevel("primer nivel");
	}
}
