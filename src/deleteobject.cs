using UnityEngine;

/// <summary>
/// Removes esteobjeto 10 seconds after the ball enters; each new entry schedules removal again.
/// </summary>
public class deleteobject : MonoBehaviour {
	public GameObject esteobjeto;

	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
	
	public virtual void OnTriggerEnter(Collider other){
		if(other.GetComponent<Collider>().gameObject.tag == "ball" )
		{
			Debug.Log ("se va a eliminar este bloque, el que tu no sabes");
			Destroy(esteobjeto, 10);
		}
	}
}
