/*
 * Reacts to the male passenger triggers on this object's collider. A "pickm" trigger enables
 * PassengerScript M, which walks to a bus door, destroys the trigger and shows MainCam for three
 * seconds. A "dropm" trigger shows MD, sets DropPassenger, shows MainCam1 for three seconds and
 * hides the Drop marker.
 */
using UnityEngine;
using System.Collections;

public class MaleCollision : MonoBehaviour
{
	public PassengerScript M;
	public PassengerScript MD;
	/// <summary>
	/// Static and shared by every instance; PassengerScript reads it for male passengers and
	/// collision.DropPassenger for female ones.
	/// </summary>
	public static bool DropPassenger;
	public GameObject RccMainCam;
	public GameObject MainCam;
	public GameObject MainCam1;
	public GameObject Drop;

	// Use this for initialization
	void Start ()
	{
		// Both cut-scene cameras start off and both passenger scripts stay disabled until their
		// trigger fires, so no passenger moves before pickup.
		MainCam1.SetActive (false);
		MainCam.SetActive (false);
		MD.transform.gameObject.SetActive (false);
		M.enabled = false;
		MD.enabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	public void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "pickm") {
			M.enabled = true;
			DropPassenger = false;
			StartCoroutine (CamEnable ());
			Destroy (other.gameObject);
			StartCoroutine (CamLoading ());
		}
		if (other.gameObject.tag == "dropm") {
			MD.transform.gameObject.SetActive (true);
			MD.enabled = true;
			DropPassenger = true;
			StartCoroutine (CamLoading2 ());
			StartCoroutine (DisAble ());
			Drop.SetActive (false);
		}
	}
	IEnumerator CamLoading ()
	{
		// A zero-second wait still suspends the coroutine, so the camera switch happens on a later
		// frame rather than inside the trigger callback.
		yield return new WaitForSeconds (0f);
		RccMainCam.SetActive (false);
		MainCam.SetActive (true);
	}
	IEnumerator CamEnable ()
	{
		yield return new WaitForSeconds (3f);
		RccMainCam.SetActive (true);
		MainCam.SetActive (false);
		MainCam1.SetActive (false);
	}
	IEnumerator com ()
	{
		yield return new WaitForSeconds (3f);
	}
	IEnumerator CamLoading2 ()
	{
		yield return new WaitForSeconds (0f);
		RccMainCam.SetActive (false);
		MainCam1.SetActive (true);
	}
	IEnumerator DisAble ()
	{
		yield return new WaitForSeconds (3f);
		RccMainCam.SetActive (true);
		MainCam.SetActive (false);
		MainCam1.SetActive (false);
	}
}
