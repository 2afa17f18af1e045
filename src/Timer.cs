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
		// Whole seconds, two digits: with startTime = 125.4 this shows "2:05".
		string minutes = ((int)startTime / 60).ToString ();
		string seconds = ((int)startTime % 60).ToString ("00");
		timeText.text = minutes + ":" + seconds;
		// The countdown stops here, so the fail panel and its ads are asked for once.
		if (startTime <= 0) {
			enabled = false;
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
