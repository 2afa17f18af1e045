/*
 * Female counterpart of MaleCollision. "pickf" enables f, destroys the trigger and cuts to MainCam
 * for three seconds. "dropf" shows FD, sets DropPassenger and cuts to MainCam1 for three seconds,
 * without touching any drop marker.
 */
using UnityEngine;
using System.Collections;

public class collision : MonoBehaviour
{
	public PassengerScript f;
	public PassengerScript FD;
	/// <summary>
	/// Static and shared by every instance; PassengerScript reads it for female passengers, and
	/// only the "pickf" and "dropf" triggers change it.
	/// </summary>
	public static bool DropPassenger;
	public GameObject RccMainCam;
	public GameObject MainCam;
	public GameObject MainCam1;

	// Use this for initialization
	void Start ()
	{
		MainCam1.SetActive (false);
		MainCam.SetActive (false);
		FD.transform.gameObject.SetActive (false);
		FD.enabled = false;
		f.enabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	public void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "pickf") {
			f.enabled = true;
			DropPassenger = false;
			StartCoroutine (CamEnable ());
			Destroy (other.gameObject);
			StartCoroutine (CamLoading ());
		}
		// Unlike the pickup branch, the drop trigger is not destroyed, so entering it again
		// restarts the camera cut.
		if (other.gameObject.tag == "dropf") {
			FD.transform.gameObject.SetActive (true);
			FD.enabled = true;
			DropPassenger = true;
			StartCoroutine (CamLoading2 ());
			StartCoroutine (DisAble ());
		}
	}
	IEnumerator CamLoading ()
	{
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
