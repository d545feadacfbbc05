using System;
using UnityEngine;

/// <summary>
/// Each ball entry scores one point, spawns one of nine obstacles, and removes esteobjeto 5 seconds
/// later.
/// </summary>
public class enemycreator : MonoBehaviour {
	public GameObject esteobjeto;

	public int randomnumber;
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
			// The upper bound is exclusive, so this gives 0 to 8, one value per slot. A tenth slot
			// needs a bound of 10.
			randomnumber = UnityEngine.Random.Range(0, 9);
			decidirlugar ();
			Destroy(esteobjeto, 5);
			
		}
	}
	
	/// <summary>
	/// Slot n pairs hojaN with objetoN. A randomnumber outside 0 to 8 spawns nothing. Both fields
	/// of the chosen slot must be assigned.
	/// </summary>
	public virtual void decidirlugar(){
		if(randomnumber== 0)
		{	
			Vector3 spawnPosition = hojazero.transform.position;
			GameObject glitch = Instantiate (objetozero, spawnPosition, Quaternion.identity) as GameObject;
		}
		if(randomnumber == 1)
		{
			
			Vector3 spawnPosition = hojaone.transform.position;
			GameObject glitch = Instantiate (objetoone, spawnPosition, Quaternion.identity) as GameObject;
			
		}
		if(randomnumber == 2)
		{
			
			Vector3 spawnPosition = hojatwo.transform.position;
			GameObject glitch = Instantiate (objetotwo, spawnPosition, Quaternion.identity) as GameObject;
			
		}
		if(randomnumber == 3)
		{
			Vector3 spawnPosition = hojatree.transform.position;
			GameObject glitch = Instantiate (objetotree, spawnPosition, Quaternion.identity) as GameObject;
		}
		if(randomnumber == 4)
		{
			Vector3 spawnPosition = hojafour.transform.position;
			GameObject glitch = Instantiate (objetofour, spawnPosition, Quaternion.identity) as GameObject;
		}
		if(randomnumber == 5)
		{
			Vector3 spawnPosition = hojafive.transform.position;
			GameObject glitch = Instantiate (objetofive, spawnPosition, Quaternion.identity) as GameObject;
		}
		if(randomnumber == 6)
		{
			Vector3 spawnPosition = hojasix.transform.position;
			GameObject glitch = Instantiate (objetosix, spawnPosition, Quaternion.identity) as GameObject;
		}
		if(randomnumber == 7)
		{
			Vector3 spawnPosition = hojaseven.transform.position;
			GameObject glitch = Instantiate (objetoseven, spawnPosition, Quaternion.identity) as GameObject;
		}
		if(randomnumber == 8)
		{
			Vector3 spawnPosition = hojaeight.transform.position;
			GameObject glitch = Instantiate (objetoeight, spawnPosition, Quaternion.identity) as GameObject;
		}
	}
}
