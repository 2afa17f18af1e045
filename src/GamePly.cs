/*
 * Button handlers for the pause and end-of-level panels. `pause` freezes play by setting
 * Time.timeScale to 0, and every other handler sets it back to 1 before leaving, since timeScale
 * is global and carries into the next scene. Each handler also sets
 * RCCCarControllerV2.SteeringDraw and swaps native ad slots through AdsManager.
 */
using UnityEngine;

public class GamePly : MonoBehaviour
{
	public GameObject PausePanel;
	public GameObject steering;
	// Use this for initialization
	void Start ()
	{
		RCCCarControllerV2.SteeringDraw=false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}


	/// <summary>
	/// Shows the panel and ads over a frozen game and sets SteeringDraw to true; `resume` undoes
	/// the panel, the flag and the scale.
	/// </summary>
	public void pause ()
	{
		Time.timeScale = 0;
		RCCCarControllerV2.SteeringDraw=true;
		PausePanel.SetActive (true);
		AdsManager.Instance.ShowUnityAddAndAdmob ();
		AdsManager.Instance.DestroyNativeSmallBottomCentre ();
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddLargeTopRight ();
	}
	
	public void main_menu ()
	{
		Time.timeScale = 1;
		PausePanel.SetActive (false);
		Application.LoadLevel (0);
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddLargeTopLeft ();
	}
	
	public void restart ()
	{
		Time.timeScale = 1;
		PausePanel.SetActive (false);
		Application.LoadLevel (Application.loadedLevel);
		AdsManager.Instance.DestroyNativeLargeTopRight ();
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddsmallBottomCentre ();
	}
	
	public void resume ()
	{
		PausePanel.SetActive (false);
		RCCCarControllerV2.SteeringDraw=false;
		Time.timeScale = 1;
		AdsManager.Instance.DestroyNativeLargeTopRight ();
		AdsManager.Instance.DestroyNativeSmallBottomRight ();
		AdsManager.Instance.ShownativeaddsmallBottomCentre ();
	}

	
	/// <summary>
	/// Advances the shared MainMenu.LevelSelected and reloads scene 1, where Gameply_Menu picks the
	/// level from it. After level 3 it becomes 4; from 10 it becomes 11 and nothing loads.
	/// </summary>
	public void Next ()
	{
		Time.timeScale = 1;
		MainMenu.LevelSelected++;
		if (MainMenu.LevelSelected >= 1 && MainMenu.LevelSelected <= 10) {
			Application.LoadLevel (1);
			
			AdsManager.Instance.DestroyNativeLargeTopRight ();
			AdsManager.Instance.DestroyNativeSmallBottomRight ();
			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
		}
	}
	

}
