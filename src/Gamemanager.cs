/*
 * Declares overridable game-flow hooks whose bodies here are all empty.
 */
using System;
using UnityEngine;



public class Gamemanager : MonoBehaviour {

	public virtual void Start () {
	
	}
	public virtual void Update () {
	
	}
	
	public virtual void LoseGame (){}
	public virtual void NewGame (){
	}
	public virtual void PauseGame (){
	}
}
