/*
 * Runs the main menu scene: a six-second loading screen, then the main panel, the level-selection
 * panel and a quit prompt, with native ad slots swapped through AdsManager as panels change.
 * Unlocked levels are shown by hiding lock images whose PlayerPrefs flags levelcomplete has set to
 * 1. Each level button stores its number in the static LevelSelected and loads scene 1, which
 * reads it back to choose the level.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour
{
	public GameObject loading;
	public GameObject MainPanel;
	public GameObject LevelSelection;
	public GameObject Quitpanel;
	public GameObject SOundOn;
	public GameObject SOundOff;
	/// <summary>
	/// Static, so it survives the scene load and is read by Gameply_Menu, GamePly and
	/// levelcomplete; it stays 0 until a level button is pressed.
	/// </summary>
	public static int LevelSelected;
	/// <summary>
	/// Index n-1 is hidden when key "level" + n holds 1, so the array needs at least ten entries.
	/// </summary>
	public GameObject[] lockImages;
	// Use this for initialization
	void Start ()
	{
		StartCoroutine (loadingscr ());
		AdsManager.Instance.ShownativeaddLargeTopLeft ();
		AdsManager.Instance.ShownativeaddLargeTopRight ();
		// PlayerPrefs.GetInt returns 0 for an absent key, so on a fresh install every lock image
		// stays shown.
		if (PlayerPrefs.GetInt ("level1") == 1) {
			lockImages [0].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level2") == 1) {
			lockImages [1].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level3") == 1) {
			lockImages [2].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level4") == 1) {
			lockImages [3].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level5") == 1) {
			lockImages [4].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level6") == 1) {
			lockImages [5].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level7") == 1) {
			lockImages [6].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level8") == 1) {
			lockImages [7].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level9") == 1) {
			lockImages [8].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level10") == 1) {
			lockImages [9].SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Runs on every Escape press, so pressing it again while the prompt is already open
		// requests the ads again.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Quitpanel.SetActive (true);
			AdsManager.Instance.ShowUnityAdd ();
			AdsManager.Instance.DestroyNativeLargeTopLeft ();
			AdsManager.Instance.ShownativeaddsmallBottomRight ();
		}

	}
	
	/// <summary>
	/// Switches from the main panel to level selection and trades the large top-left ad for a small
	/// bottom-right one; Back does the opposite.
	/// </summary>
	public void Play ()
	{
		MainPanel.SetActive (false);
		LevelSelection.SetActive (true);
		AdsManager.Instance.DestroyNativeLargeTopLeft ();
		AdsManager.Instance.ShownativeaddsmallBottomRight ();
	}
	public void Back ()
	{
		LevelSelection.SetActive (false);
		MainPanel.SetActive (true);
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddLargeTopLeft ();
	}
	/// <summary>
	/// Pauses the AudioListener and shows the SOundOff button in place of this one; SoundOff
	/// reverses both.
	/// </summary>
	public void SoundOn ()
	{
		AudioListener.pause = true;
		SOundOn.SetActive (false);
		SOundOff.SetActive (true);
	}
	public void SoundOff ()
	{
		AudioListener.pause = false;
		SOundOff.SetActive (false);
		SOundOn.SetActive (true);
	}
	public void More ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Alsalix+Gaming+Studio");
	}
	public void Yes ()
	{
		Application.Quit ();
	}
	/// <summary>
	/// Closes the quit prompt and restores the main panel and its large top-left ad; Yes instead
	/// quits the application.
	/// </summary>
	public void No ()
	{
		Quitpanel.SetActive (false);
		MainPanel.SetActive (true);
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddLargeTopLeft ();
	}

	/// <summary>
	/// Only LevelOne resets the "count" preference to 0; LevelTwo to LevelTen otherwise repeat
	/// these steps with their own number.
	/// </summary>
	public void LevelOne ()
	{
		PlayerPrefs.SetInt("count",0);
		LevelSelection.SetActive (false);
		loading.SetActive (true);
		Application.LoadLevel (1);
		LevelSelected = 1;
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.DestroyNativeLargeTopRight ();
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddsmallBottomCentre ();
	}
	
	public void LevelTwo ()
	{
		LevelSelection.SetActive (false);
		loading.SetActive (true);
		Application.LoadLevel (1);
		LevelSelected = 2;
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.DestroyNativeLargeTopRight ();
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddsmallBottomCentre ();
	}
	public void LevelThree ()
	{
		LevelSelection.SetActive (false);
		loading.SetActive (true);
		Application.LoadLevel (1);
		LevelSelected = 3;
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.DestroyNativeLargeTopRight ();
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddsmallBottomCentre ();
	}
	public void LevelFour ()
	{
		LevelSelection.SetActive (false);
		loading.SetActive (true);
		Application.LoadLevel (1);
		LevelSelected = 4;
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.DestroyNativeLargeTopRight ();
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddsmallBottomCentre ();
	}
	public void LevelFive ()
	{
		LevelSelection.SetActive (false);
		loading.SetActive (true);
		Application.LoadLevel (1);
		LevelSelected = 5;
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.DestroyNativeLargeTopRight ();
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddsmallBottomCentre ();
	}
	public void LevelSix ()
	{
		LevelSelection.SetActive (false);
		loading.SetActive (true);
		Application.LoadLevel (1);
		LevelSelected = 6;
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.DestroyNativeLargeTopRight ();
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddsmallBottomCentre ();
	}
	public void LevelSeven ()
	{
		LevelSelection.SetActive (false);
		loading.SetActive (true);
		Application.LoadLevel (1);
		LevelSelected = 7;
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.DestroyNativeLargeTopRight ();
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddsmallBottomCentre ();
	}
	public void LevelEight ()
	{
		LevelSelection.SetActive (false);
		loading.SetActive (true);
		Application.LoadLevel (1);
		LevelSelected = 8;
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.DestroyNativeLargeTopRight ();
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddsmallBottomCentre ();
	}
	
	public void LevelNine ()
	{
		LevelSelection.SetActive (false);
		loading.SetActive (true);
		Application.LoadLevel (1);
		LevelSelected = 9;
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.DestroyNativeLargeTopRight ();
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddsmallBottomCentre ();
	}
	public void LevelTen ()
	{
		LevelSelection.SetActive (false);
		loading.SetActive (true);
		Application.LoadLevel (1);
		LevelSelected = 10;
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.DestroyNativeLargeTopRight ();
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddsmallBottomCentre ();
	}
	
	/// <summary>
	/// The wait uses scaled time, so it only elapses while Time.timeScale is above 0;
	/// GamePly.main_menu sets it to 1 before loading this scene.
	/// </summary>
	IEnumerator loadingscr ()
	{
		yield return new WaitForSeconds (6f);
		loading.SetActive (false);
		MainPanel.SetActive (true);
	}
}
