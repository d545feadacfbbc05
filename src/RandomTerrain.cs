/*
 * Start places one random prefab from terrains at hoja's position, and each GenerateTerrain call
 * places another. No reference to the placed copies is kept.
 */
using System;
using UnityEngine;

public class RandomTerrain : MonoBehaviour {
	public GameObject[] terrains;
	
	public Transform hoja;
	
	public virtual void Awake (){
		
	}
	// Use this for initialization
	public virtual void Start () {
		Vector3 spawnPosition = hoja.transform.position;
		Instantiate (terrains [UnityEngine.Random.Range(0, terrains.Length)], spawnPosition, Quaternion.identity);
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
	public virtual void GenerateTerrain()
	{
		Vector3 spawnPosition = hoja.transform.position;
		Instantiate (terrains [UnityEngine.Random.Range(0, terrains.Length)], spawnPosition, Quaternion.identity);
	}

	public virtual void DeleteTerrain()
	{}
}
