using UnityEngine;

/// <summary>
/// Passenger that walks to the nearer bus door, parents itself to the bus and hides; if it never
/// reaches the bus it idles for disappearAfter seconds and then hides.
/// </summary>
public class PassengerScript : MonoBehaviour
{
	public GameObject bus;
	public Transform[] busDoor; //Position of bus front and rear door
	public int moveToward; //Index variable to check which door is closer then move toward that door
	public float speedMoving; //Speed to move towards the door
	public bool inBus; //Check if ai already in the bus
	public bool destReached; //Check if ai already reached the wait mode
	public float disappearAfter; //Wait mode time
	public float stopDistance;
	public gender Gender;
	private float time; //Keep track of elapsing time during the wait mode

	public enum gender
	{
		Male,
		Female}
	;
	// Use this for initialization
	void Start ()
	{
		if (bus == null) {
			bus = GameObject.FindGameObjectWithTag ("Player");
		}
		// busDoor must have two elements; only missing entries are looked up by name.
		if (busDoor [0] == null) {
			busDoor [0] = GameObject.Find ("Door1").transform;
		}
		if (busDoor [1] == null) {
			busDoor [1] = GameObject.Find ("Door2").transform;
		}
		// The door choice is fixed once in Start, so it does not change if the bus moves.
		if (Vector3.Distance (transform.position, busDoor [0].position) < Vector3.Distance (transform.position, busDoor [1].position)) {
			moveToward = 0;
		} else {
			moveToward = 1;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// 2 is the boarding radius; beyond it the passenger keeps walking.
		if ((Vector3.Distance (transform.position, busDoor [moveToward].position) > 2f) && (!inBus)) {
			transform.position = Vector3.MoveTowards (transform.position, busDoor [moveToward].position, Time.deltaTime * speedMoving); //Keep moving toward the door until ai already inside the bus
			if (Gender == gender.Female) {
				GetComponent<Animation> ().Play ("walk");
			} else {
				GetComponent<Animation> ().Play ("maleWalk");
			}
			transform.LookAt (busDoor [moveToward]);
			// Zeroing horizontal velocity holds the bus in place while a passenger walks to it;
			// vertical velocity is kept so gravity still applies.
			Vector3 vel = bus.GetComponent<Rigidbody> ().velocity;
			vel.z = 0;
			vel.x = 0;
			bus.GetComponent<Rigidbody> ().velocity = vel;
		} else if ((Vector3.Distance (transform.position, busDoor [moveToward].position) <= 2f) && (!inBus)) {
			inBus = true;
			transform.parent = bus.transform;
			gameObject.SetActive (false);
		} else if (Gender == gender.Female ? collision.DropPassenger : MaleCollision.DropPassenger) {
			if (Gender == gender.Female) {
				GetComponent<Animation> ().Play ("walk");
				gameObject.SetActive (false);
			} else {
				GetComponent<Animation> ().Play ("maleWalk");
				gameObject.SetActive (false);
			}
		} else if (disappearAfter > time) {
			time += Time.deltaTime; //Increment time
			if (Gender == gender.Female) {
				GetComponent<Animation> ().Play ("idle"); 
			} else {
				GetComponent<Animation> ().Play ("maleIdle"); 
			}
			destReached = true; //Set reached to true
		} else {
			gameObject.SetActive (false); //Disable ai		
		}
	}
	

}
