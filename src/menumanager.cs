/*
 * Gives one method per level that loads a scene by name with Application.LoadLevel. Each name must
 * match a scene in the build settings or the load fails.
 */
using UnityEngine;

public class menumanager : MonoBehaviour {
	
	
	
	public virtual void Start () 
	{
	
	}
	
	public virtual void Update () 
	{
	
	}
	
	public virtual void  primernivel (){
		Application.LoadLevel("primer nivel");
	}
	public virtual void segundonivel(){
		Application.LoadLevel ("segundo nivel");
	}
	public virtual void tercernivel(){
		Application.LoadLevel ("tercer nivel");
	}

	public virtual void cuartonivel(){
		Application.LoadLevel ("cuarto nivel");
	}

	public virtual void quintonivel(){
		// quintonivel and levellupita load scenes whose names do not follow the numbered pattern
		// of the others.
		Application.LoadLevel ("nivel de telnovan");
	}
	public virtual void sextonivel(){
		Application.LoadLevel ("sexto nivel");
	}
	public virtual void septimonivel(){
		Application.LoadLevel ("septimo nivel");
	}
	public virtual void octavonivel(){
		Application.LoadLevel ("octavo nivel" );
	}
	public virtual void novenonivel(){
		Application.LoadLevel ("noveno nivel");
	}
	public virtual void decimonivel(){
		Application.LoadLevel ("decimo nivel");
	}

	public virtual void onceavonivel(){
		Application.LoadLevel ("onceavo nivel");
	}

	public virtual void doceavonivel(){
		Application.LoadLevel ("doceavo nivel");
	}

	public virtual void levellupita () {
		Application.LoadLevel ("nivel de telnovan two");
	}

}
