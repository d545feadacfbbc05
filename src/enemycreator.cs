/*
 * When a "ball" collider enters this trigger, the score in ScoreManager1 goes up by 1 and a number
 * from 0 to 8 is picked. decidirlugar then spawns the matching prefab at the matching anchor, and
 * esteobjeto is destroyed 5 seconds later.
 */
using System;
using UnityEngine;

public class enemycreator : MonoBehaviour {
	/// <summary>
	/// Set in the inspector; destroyed 5 seconds after each ball entry.
	/// </summary>
	public GameObject esteobjeto;

	/// <summary>
	/// A field so decidirlugar can read the value chosen in OnTriggerEnter, which must set it
	/// before the call.
	/// </summary>
	public int randomnumber;
	/// <summary>
	/// The nine anchors pair by name with the nine prefabs below, from hojazero with objetozero to
	/// hojaeight with objetoeight.
	/// </summary>
	public Transform hojazero;
	public Transform hojaone;
	public Transform hojatwo;
	public Transform hojatree;
	public Transform hojafour;
	public Transform hojafive;
	public Transform hojasix;
	public Transform hojaseven;
	public Transform hojaeight;
	
	public GameObject objetozero;
	public GameObject objetoone;
	public GameObject objetotwo;
	public GameObject objetotree;
	public GameObject objetofour;
	public GameObject objetofive;
	public GameObject objetosix;
	public GameObject objetoseven;
	public GameObject objetoeight;
	// Use this for initialization
	public virtual void Start () {
		
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		
		}
	public virtual void OnTriggerEnter(Collider other){
		if(other.GetComponent<Collider>().gameObject.tag == "ball" )
		{
			ScoreManager1.score += 1;
			// The integer Random.Range leaves out its upper bound, so values run from 0 to 8, one
			// for each pair; for example, 3 spawns objetotree at hojatree.
			randomnumber = UnityEngine.Random.Range(0, 9);
			decidirlugar ();
			// Another ball entry before the destroy runs adds score and spawns again.
			Destroy(esteobjeto, 5);
			
		}
	}
	
	public virtual void decidirlugar(){
		if(randomnumber== 0)
		{	
			Vector3 spawnPosition = hojazero.transform.position;
			Instantiate (objetozero, spawnPosition, Quaternion.identity);
		}
		if(randomnumber == 1)
		{
			
			Vector3 spawnPosition = hojaone.transform.position;
			Instantiate (objetoone, spawnPosition, Quaternion.identity);
			
		}
		if(randomnumber == 2)
		{
			
			Vector3 spawnPosition = hojatwo.transform.position;
			Instantiate (objetotwo, spawnPosition, Quaternion.identity);
			
		}
		if(randomnumber == 3)
		{
			Vector3 spawnPosition = hojatree.transform.position;
			Instantiate (objetotree, spawnPosition, Quaternion.identity);
		}
		if(randomnumber == 4)
		{
			Vector3 spawnPosition = hojafour.transform.position;
			Instantiate (objetofour, spawnPosition, Quaternion.identity);
		}
		if(randomnumber == 5)
		{
			Vector3 spawnPosition = hojafive.transform.position;
			Instantiate (objetofive, spawnPosition, Quaternion.identity);
		}
		if(randomnumber == 6)
		{
			Vector3 spawnPosition = hojasix.transform.position;
			Instantiate (objetosix, spawnPosition, Quaternion.identity);
		}
		if(randomnumber == 7)
		{
			Vector3 spawnPosition = hojaseven.transform.position;
			Instantiate (objetoseven, spawnPosition, Quaternion.identity);
		}
		if(randomnumber == 8)
		{
			Vector3 spawnPosition = hojaeight.transform.position;
			Instantiate (objetoeight, spawnPosition, Quaternion.identity);
		}
	}
}
