/*
 * Drives the gameplay scene through Program's text lines and checks the level roots, the gameplay
 * menu, the countdown and each way a level ends. The checks use the printed screen and the set of
 * active objects. Every test first waits seven seconds so that the loading screen has given way.
 * It then clicks Play and a level. The scene load that click asks for happens in the frame Run
 * executes right after it.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameplayTests : GameTest
{
	/// <summary>
	/// Active objects whose names begin with Lev_, in Engine.objects order, so a one-name array
	/// also proves every other level root is hidden.
	/// </summary>
	static string[] LevelRoots ()
	{
		return Engine.objects.Where (o => o.activeSelf && o.name.StartsWith ("Lev_")).Select (o => o.name).ToArray ();
	}

	[Fact]
	public void OnlyTheChosenLevelRootIsActive ()
	{
		Play ("wait 7", "click Play", "click LevelOne");
		Assert.Equal (new[] { "Lev_1" }, LevelRoots ());
		// Restart keeps the same root, and Next moves on to Lev_2.
		Run ("click restart");
		Assert.Equal (new[] { "Lev_1" }, LevelRoots ());
		Run ("click Next");
		Assert.Equal (new[] { "Lev_2" }, LevelRoots ());
	}

	[Fact]
	public void NextAfterTheLastLevelLoadsNothing ()
	{
		// Marks level 9 done so that Lock10 hides: LevelTen maps to index 9 in Numbers, and
		// Program looks for Lock10.
		PlayerPrefs.SetInt ("level9", 1);
		Play ("wait 7", "click Play", "click LevelTen", "hit Finish", "click Next");
		// With no eleventh level, Next leaves Lev_10 active and the completion panel still up.
		Assert.Equal (new[] { "Lev_10" }, LevelRoots ());
		Assert.True (Shows ("levelcomp"));
	}

	[Fact]
	public void GameplayMenuPausesResumesRestartsAndLeaves ()
	{
		// The boot frame and two seconds of waiting leave about 117.97 of 120 seconds, shown as
		// 1:57, since the timer shows whole seconds.
		string screen = Play ("wait 7", "click Play", "click LevelOne", "wait 2", "click pause");
		Assert.EndsWith ("timer 1:57 | time scale 0 | audio on", screen);
		Assert.True (Shows ("PausePanel"));
		Assert.True (RCCCarControllerV2.SteeringDraw);
		// A time scale of 0 makes deltaTime 0, so the wait moves nothing.
		Assert.Contains ("timer 1:57 | time scale 0", Run ("wait 3"));
		Assert.Contains ("timer 1:57 | time scale 1", Run ("click resume"));
		Assert.False (Shows ("PausePanel"));
		Assert.False (RCCCarControllerV2.SteeringDraw);
		// Restart reloads at time scale 1, and its first frame takes 1/64 s, leaving 119.98, shown
		// as 1:59.
		Assert.Contains ("timer 1:59 | time scale 1", Run ("click pause", "click restart"));
		Assert.False (Shows ("PausePanel"));
		Assert.StartsWith ("scene 0: MainMenu loading", Run ("click main_menu"));
		Assert.StartsWith ("scene 0: MainMenu MainPanel", Run ("wait 7"));
	}

	[Fact]
	public void CountdownShowsWholeSecondsAndFailsOnceAtZero ()
	{
		Assert.Contains ("timer 1:59", Play ("wait 7", "click Play", "click LevelOne"));
		// 115.5 s is 7392 frames, which leaves about 4.48 s.
		Assert.Contains ("timer 0:04", Run ("wait 115.5"));
		Assert.False (Shows ("levelfail"));
		string printed = Printed ("wait 5", "wait 1");
		Assert.Contains ("levelfail", printed);
		Assert.EndsWith ("timer 0:00 | time scale 0 | audio on", printed.Trim ());
		// Exactly one ad line across both waits shows the failure happens once.
		Assert.Single (Regex.Matches (printed, "ad ShowHeyzappAmob"));
	}

	[Fact]
	public void FinishCompletesTheLevelAndUnlocksTheNext ()
	{
		Assert.Contains ("time scale 0", Play ("wait 7", "click Play", "click LevelOne", "hit Finish"));
		Assert.True (Shows ("levelcomp"));
		Assert.Equal (1, PlayerPrefs.GetInt ("level1"));
	}

	[Fact]
	public void CrashAndHumanShowTheirOverlayThenFailAfterASecond ()
	{
		Play ("wait 7", "click Play", "click LevelOne");
		foreach (string hit in new[] { "Crash", "Human" }) {
			string overlay = hit == "Crash" ? "Crash" : "HumanDead";
			// Restart gives each collision a fresh scene. Waiting 0.9 s is 58 frames (0.906 s),
			// short of one second, and 0.2 more (13 frames) passes it.
			Run ("click restart", "hit " + hit, "wait 0.9");
			Assert.True (Shows (overlay));
			Assert.False (Shows ("levelfail"));
			Assert.Contains ("time scale 0", Run ("wait 0.2"));
			Assert.False (Shows (overlay));
			Assert.True (Shows ("levelfail"));
		}
	}
}
