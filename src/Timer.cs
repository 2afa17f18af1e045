using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Countdown that fails the level once it reaches zero.
/// </summary>
public class Timer : MonoBehaviour
{
	public Text timeText;
	public GameObject levelFail;
	public float startTime;
	public static bool stop;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		startTime -= Time.deltaTime;
		// Example: with startTime = 125.4 this shows "2:5"; seconds are not zero-padded and can
		// round up to "60".
		string minutes = ((int)startTime / 60).ToString ();
		string seconds = (startTime % 60).ToString ("f0");
		timeText.text = minutes + ":" + seconds;
		// With the time scale at zero, deltaTime is 0 and startTime stops changing, but this block
		// still runs every frame, repeating the ad calls.
		if (startTime <= 0) {
			Time.timeScale = 0;
			levelFail.SetActive (true);
			AdsManager.Instance.ShowHeyzappAmob ();
			AdsManager.Instance.DestroyNativeSmallBottomCentre ();
			AdsManager.Instance.ShownativeaddsmallBottomRight ();
			AdsManager.Instance.ShownativeaddLargeTopRight ();
			RCCCarControllerV2.SteeringDraw=true;
		}
	}
}
