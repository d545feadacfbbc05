/*
 * Start builds a pool of pooledAmount inactive terrain copies at origen, each chosen at random
 * from terrains. Each O key press then runs Instanciar, which moves the first inactive copy back
 * to origen and enables it. Once all copies are active, a press finds none and changes nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DestruccionTerreno : MonoBehaviour {
	public bool estaAfuera;
	public GameObject[] terrains;
	public Transform origen;
	public int pooledAmount = 7;
	public List<GameObject> myList = new List<GameObject>();
	// Use this for initialization
	public virtual void Start () {
		for(int i = 0; i < pooledAmount; i++)
		{
			Vector3 spawnPosition = origen.transform.position;
			GameObject obj = Instantiate (terrains [UnityEngine.Random.Range(0, terrains.Length)], spawnPosition, Quaternion.identity) as GameObject;
			obj.SetActive(false);
			myList.Add(obj);
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
		 if(Input.GetKeyDown (KeyCode.O))
		   		Instanciar();
		
	}

	public virtual void Awake (){

	}
	public virtual void Instanciar()
	{
		Debug.Log ("se instancio");
		
		Vector3 spawnPosition = origen.transform.position;
		for(int i = 0; i < myList.Count; i++)
		{
			if(!myList[i].activeInHierarchy)
			{
				myList[i].transform.position = spawnPosition;
				myList[i].SetActive(true);
				break;
			}
		}
	}
	public virtual void Destroy(){
		// Disables this component's own GameObject, not a pooled copy.
		gameObject.SetActive (false);
	}
}
