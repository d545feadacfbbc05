/*
 * Places a random prefab from terrains at hoja each time a "ball" collider enters this trigger. It
 * also places one on the first N key press, and seactivo blocks any later presses.
 */
using System;
using UnityEngine;

public class newterrainmanager : MonoBehaviour {
	public GameObject rocketPrefab;
	public Transform barrelEnd;
	public Transform hoja;
	public GameObject [] terrains;
	public bool seactivo;
	
	// Use this for initialization
	public virtual void Start () {
		// Start clears seactivo, so an inspector value of true is overridden and N works once per
		// scene load.
		seactivo = false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(Input.GetKeyDown(KeyCode.N)&& seactivo == false)
		{
			GenerateTerrain();
			seactivo = true;
		}
	}
	public virtual void GenerateTerrain()
	{
		Vector3 spawnPosition = hoja.transform.position;
		Instantiate (terrains [UnityEngine.Random.Range(0, terrains.Length)], spawnPosition, Quaternion.identity);
		
	}
	public virtual void OnTriggerEnter(Collider other){
		if(other.GetComponent<Collider>().gameObject.tag == "ball"){
			GenerateTerrain();
			Debug.Log ("se instancio un nuevo bloque de nivel yay");
		}
	}
}
