/*
 * Checks the main menu scene from the player's side: the timed loading screen, level locks stored
 * in PlayerPrefs, panel switching, sound, the store link and the quit prompt. GameTest clears
 * PlayerPrefs and the static flags before every test.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void LoadingScreenGivesWayToMainPanelAfterSixSeconds ()
	{
		// 5.9 s rounds to 378 frames, which with the boot frame is about 5.92 s. The 13 frames of
		// 0.2 s pass six seconds.
		Play ("wait 5.9");
		Assert.True (Shows ("loading"));
		Assert.False (Shows ("MainPanel"));
		Run ("wait 0.2");
		Assert.False (Shows ("loading"));
		Assert.True (Shows ("MainPanel"));
	}

	[Fact]
	public void LockHidesOnceThePreviousLevelIsDoneAndRefusesItsButtonUntilThen ()
	{
		// With only level 1 done, Lock2 hides but Lock3 still covers LevelThree (Three is index
		// 2), so Program refuses that click without calling any button.
		PlayerPrefs.SetInt ("level1", 1);
		string screen = Play ("wait 7", "click Play", "click LevelThree");
		Assert.StartsWith ("LevelThree is covered by its lock", screen);
		Assert.False (Shows ("Lock2"));
		Assert.True (Shows ("Lock3"));
		Assert.Contains ("scene 1: Gameply_Menu Lev_2 GamePly", Run ("click LevelTwo"));
	}

	[Fact]
	public void PlayOpensLevelSelectionAndBackReturns ()
	{
		Play ("wait 7", "click Play");
		Assert.True (Shows ("LevelSelection"));
		Assert.False (Shows ("MainPanel"));
		Run ("click Back");
		Assert.False (Shows ("LevelSelection"));
		Assert.True (Shows ("MainPanel"));
	}

	[Fact]
	public void SoundButtonsPauseAndResumeAllAudio ()
	{
		Assert.EndsWith ("audio paused", Play ("wait 7", "click SoundOn"));
		Assert.True (Shows ("SOundOff"));
		Assert.False (Shows ("SOundOn"));
		Assert.EndsWith ("audio on", Run ("click SoundOff"));
		Assert.True (Shows ("SOundOn"));
		Assert.False (Shows ("SOundOff"));
		// Reactivating SOundOff by hand must still pause audio, because SetActive calls OnEnable
		// on the musicONOFF script that Layout placed there.
		GameObject.Find ("SOundOn").SetActive (false);
		Engine.objects.Find (o => o.name == "SOundOff").SetActive (true);
		Assert.True (AudioListener.pause);
	}

	[Fact]
	public void MoreOpensTheStorePage ()
	{
		Play ("wait 7");
		// Only the start of the printed store address is matched.
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=", Printed ("click More"));
	}

	[Fact]
	public void BackKeyAsksBeforeQuitting ()
	{
		// Escape is held for one frame, because Run clears keyDown after the frame.
		Play ("wait 7", "key Escape");
		Assert.True (Shows ("Quitpanel"));
		Run ("click No");
		Assert.False (Shows ("Quitpanel"));
		Assert.True (Shows ("MainPanel"));
		Assert.False (Engine.quit);
		// Yes ends the game through Application.Quit, which sets Engine.quit and stops Main's read
		// loop.
		Run ("key Escape", "click Yes");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void LevelOneResetsCountAndLoadsTheGameplayScene ()
	{
		// Choosing level one must reset a stale count of 4 to 0.
		PlayerPrefs.SetInt ("count", 4);
		Assert.StartsWith ("scene 1: Gameply_Menu Lev_1 GamePly", Play ("wait 7", "click Play", "click LevelOne"));
		Assert.Equal (0, PlayerPrefs.GetInt ("count"));
		Assert.Equal (1, MainMenu.LevelSelected);
	}
}
