/*
 * Start builds pooledAmount inactive random terrain copies at hoja and calls CrearTerrenos after
 * adding each one, so every pick ranges over the copies made so far. CrearTerrenos disables every
 * copy and enables the one at a random index. With the default of 7, the last call picks from
 * indices 0 to 6 and leaves exactly one copy active. GenerateTerrain places an extra copy that the
 * list does not track.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class TerrainPool:MonoBehaviour{
	public GameObject[] terrains;
	
	public Transform hoja;
	int randNumber;
	public Transform origen;
	public int pooledAmount = 7;
	public List<GameObject> myList = new List<GameObject>();
	
	public virtual void Awake (){
		
	}
	public virtual void Start () {
		for(int i = 0; i < pooledAmount; i++)
		{
			Vector3 spawnPosition = hoja.transform.position;
			GameObject obj = Instantiate (terrains [UnityEngine.Random.Range(0, terrains.Length)], spawnPosition, Quaternion.identity) as GameObject;
			obj.SetActive(false);
			myList.Add(obj);
			CrearTerrenos();
		}
		
		
	}
	// Update is called once per frame
	
	
	public virtual void Update ()
	{
	}
	public virtual void GenerateTerrain()
	{
		Vector3 spawnPosition = hoja.transform.position;
		Instantiate (terrains [UnityEngine.Random.Range(0, terrains.Length)], spawnPosition, Quaternion.identity);
	}

	public virtual void DeleteTerrain()
	{}

	public virtual void CrearTerrenos(){
		//generar un random number entre el intervalo de cantidad de elementos en la lista
		randNumber = UnityEngine.Random.Range(0, myList.Count);
		Vector3 spawnPosition = hoja.transform.position;
		for(int i = 0; i < myList.Count; i++){
			myList[i].SetActive (false);
			myList[randNumber].SetActive(true);
		
		}
	}
}
