using UnityEngine;

/// <summary>
/// Shows the drop marker after a pickup trigger and, in its place, the parking marker after a drop
/// trigger; female and male tags are handled the same way.
/// </summary>
public class EnableDisable : MonoBehaviour
{
	public GameObject Drop;
	public GameObject Parking;

	// Use this for initialization
	void Start ()
	{
		// Both markers start hidden so neither shows before the first pickup.
		Drop.SetActive (false);
		Parking.SetActive (false);
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	public void OnTriggerEnter (Collider obj)
	{
		if (obj.gameObject.tag == "pickf") {
			Drop.SetActive (true);
			Parking.SetActive (false);
		}
		if (obj.gameObject.tag == "dropf") {
			Parking.SetActive (true);
			Drop.SetActive (false);
		}
		if (obj.gameObject.tag == "pickm") {
			Drop.SetActive (true);
			Parking.SetActive (false);
		}
		if (obj.gameObject.tag == "dropm") {
			Parking.SetActive (true);
			Drop.SetActive (false);
		}
	}
}
