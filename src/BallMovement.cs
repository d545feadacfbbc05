/*
 * Moves a physics ball each fixed step. Tilt and the arrow keys push it sideways, and a forward
 * push is added while its speed is at or under maxSpeed. Falling below y -5, pressing X or
 * touching an "enemy" collider calls seterminoeljuego and fires the Animator's "GameOver" trigger.
 * The collision callbacks keep isGrounded in step with "Floor" contact, and Jump checks it before
 * pushing up.
 */
using UnityEngine;

public class BallMovement : MonoBehaviour {
	
	public int up = 30;
	public int down = -59 ;
	public int east = 10;
	public int west = 10;

	//Ball Jump
	public bool isGrounded;

	//ball velocity
	public float ballSpeed = 30f;

	//Ball Steering
	public float  maxSpeed  = 30.0f;
	public float accel = 30.0f;
	public float speed = 10.0f;
	public float speedturn = 1.0f;

	public bool sepuedemover;

	public Animator anim;


	// Use this for initialization
	public virtual void Awake(){
		
	}
	public virtual void  Start (){
		
		
	}


	public virtual void FixedUpdate () {



		if(transform.position.y < -5){
			seterminoeljuego ();
			anim.SetTrigger("GameOver");
		}

		if(Input.GetKey (KeyCode.X)){
			seterminoeljuego ();
			anim.SetTrigger ("GameOver");
		}

			var side = new Vector3(Input.acceleration.x,0,0);

			// Only the tilt force is scaled by Time.deltaTime, so it stays small next to the
			// unscaled forward and arrow-key forces.
			GetComponent<Rigidbody>().AddForce(side * speed * Time.deltaTime);
			
			if(GetComponent<Rigidbody>().velocity.magnitude <= maxSpeed)
				GetComponent<Rigidbody>().AddForce (Vector3.forward * accel);

	
			// The left arrow uses east and the right arrow uses west; both default to 10, so the
			// push is even unless one is changed.
			if(Input.GetKey("left"))
				GetComponent<Rigidbody>().AddForce(Vector3.left * east);
			if(Input.GetKey("right"))
				GetComponent<Rigidbody>().AddForce(Vector3.right * west);

	}

	public virtual void  Jump (){
		if (isGrounded) {
			GetComponent<Rigidbody>().AddForce(transform.up * 600);
		}
	}

	public virtual void  OnCollisionEnter ( Collision collision  ){
		
		if(collision.collider.gameObject.tag == "Floor")
			isGrounded = true;

		if(collision.collider.gameObject.tag == "enemy"){
			seterminoeljuego ();
			anim.SetTrigger("GameOver");

		}
		sepuedemover = true;

	}
	
	public virtual void  OnCollisionStay ( Collision collision  ){
		
		if(collision.collider.gameObject.tag == "Floor")
			isGrounded = true;
		
	}
	
	public virtual void  OnCollisionExit ( Collision collision  ){
		if(collision.collider.gameObject.tag == "Floor")
			isGrounded = false;
	}

	public virtual void seterminoeljuego(){
		// Freezing X and Z position and all rotation leaves the ball free to move only along Y.
		GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotation;
	}
}
