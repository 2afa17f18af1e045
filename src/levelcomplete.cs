/*
 * Handles the vehicle's collisions that end a level. Touching "Finish" freezes time, shows the
 * complete panel and stores the unlock flag that MainMenu reads. "Crash" or "Human" shows a
 * message at once and, one second later, freezes time and swaps the message for the fail panel.
 * Each outcome also sets RCCCarControllerV2.SteeringDraw to true and swaps native ads.
 */
using UnityEngine;
using System.Collections;

public class levelcomplete : MonoBehaviour
{
	public GameObject levelcomp;
	public GameObject levelfail;
	public GameObject Crash;
	public GameObject HumanDead;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	public void OnCollisionEnter (Collision other)
	{
		if (other.gameObject.tag == "Finish") {
			RCCCarControllerV2.SteeringDraw=true;
			Time.timeScale = 0;
			levelcomp.SetActive (true);
			// Writes key "level" + n with value 1 for levels 1 to 9; a LevelSelected of 10 or 0
			// matches no branch and stores nothing.
			if(MainMenu.LevelSelected==1){ 
				PlayerPrefs.SetInt("level1",1);
			}else if(MainMenu.LevelSelected==2){
				PlayerPrefs.SetInt("level2",1);		
			}else if(MainMenu.LevelSelected==3){
				PlayerPrefs.SetInt("level3",1);		
			}else if(MainMenu.LevelSelected==4){
				PlayerPrefs.SetInt("level4",1);		
			}else if(MainMenu.LevelSelected==5){
				PlayerPrefs.SetInt("level5",1);		
			}else if(MainMenu.LevelSelected==6){
				PlayerPrefs.SetInt("level6",1);		
			}else if(MainMenu.LevelSelected==7){
				PlayerPrefs.SetInt("level7",1);		
			}else if(MainMenu.LevelSelected==8){
				PlayerPrefs.SetInt("level8",1);		
			}else if(MainMenu.LevelSelected==9){
				PlayerPrefs.SetInt("level9",1);		
			}
			AdsManager.Instance.ShowUnityAddAndAdmob ();
			AdsManager.Instance.DestroyNativeSmallBottomCentre ();
			AdsManager.Instance.DestroyNativeLargeTopLeft ();
			AdsManager.Instance.ShownativeaddsmallBottomRight ();
		} else if (other.gameObject.tag == "Crash") {
			RCCCarControllerV2.SteeringDraw=true;
			// The one-second delay runs on scaled time, which is still 1 here, so the message
			// plays before the freeze; the same holds in HumanDeadFail.
			StartCoroutine (CrashFail ());
			Crash.SetActive (true);
		} else if (other.gameObject.tag == "Human") {
			RCCCarControllerV2.SteeringDraw=true;
			HumanDead.SetActive (true);
			StartCoroutine (HumanDeadFail ());
		}


	}
	IEnumerator CrashFail ()
	{
		yield return new WaitForSeconds (1f);
		Time.timeScale = 0;
		Crash.SetActive (false);
		levelfail.SetActive (true);
		AdsManager.Instance.ShowHeyzappAmob ();
		AdsManager.Instance.DestroyNativeSmallBottomCentre ();
		AdsManager.Instance.DestroyNativeLargeTopLeft ();
		AdsManager.Instance.ShownativeaddsmallBottomRight ();
	}
	IEnumerator HumanDeadFail ()
	{
		yield return new WaitForSeconds (1f);
		Time.timeScale = 0;
		HumanDead.SetActive (false);
		levelfail.SetActive (true);
		AdsManager.Instance.ShowHeyzappAmob ();
		AdsManager.Instance.DestroyNativeSmallBottomCentre ();
		AdsManager.Instance.DestroyNativeLargeTopLeft ();
		AdsManager.Instance.ShownativeaddsmallBottomRight ();
	}

}
