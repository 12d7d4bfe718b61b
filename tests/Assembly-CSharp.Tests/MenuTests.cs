/*
 * Plays the menu scenes: loading, main menu, the mode and level lists, the older mode and level
 * pickers and the vehicle select. Locks follow PlayerPrefs keys "level N" set to 1, which start
 * empty in each test, and static fields of the menu scripts are set before a scene opens to give a
 * known start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play {

	[Fact]
	public void LoadingResetsTimeFlagsAnInterstitialAndGoesOnToTheMainMenu () {
		// Both values are set opposite to what Loading must give, so its reset is seen.
		Time.timeScale = 0;
		ADManager.showInterstitial = false;
		Open ("Loading");
		Assert.Equal (1, Time.timeScale);
		Assert.True (ADManager.showInterstitial);
		// 55 frames, after which Loading has moved on to build index 1.
		Wait (1.1f);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void MainMenuEscapeAndNoToggleTheExitPanelYesQuitsAndPlayLoadsIndexTwo () {
		mainmenu.isQuit = false;
		Open ("MainMenu");
		Assert.Null (GameObject.Find ("Exit"));
		// Escape acts on its own frame; the Exit panel is checked a frame later.
		Escape ();
		Wait (0.02f);
		Assert.NotNull (GameObject.Find ("Exit"));
		Tap ("No");
		Assert.Null (GameObject.Find ("Exit"));
		Escape ();
		Wait (0.02f);
		Tap ("Yes");
		// Quit only logs and sets a flag, so the scene keeps running and Play still loads.
		Assert.True (Engine.QuitRequested);
		Tap ("Play");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void ExpertModeStaysLockedUntilLevel25AndNormalLoadsItsList () {
		Open ("ModeSelection");
		Assert.False (Interactable ("Expert"));
		Escape ();
		Assert.Equal (1, Application.loadedLevel);
		PlayerPrefs.SetInt ("level 25", 1);
		Open ("ModeSelection");
		Assert.True (Interactable ("Expert"));
		Tap ("Normal");
		Assert.Equal ("LevelSelection_Normal", Application.loadedLevelName);
	}

	[Fact]
	public void NormalListUnlocksLevels26To30AndLoadsThePressedLevelAfterTheSpinner () {
		// Levels 25 to 29 saved as cleared open 26 to 30, each by the one before, while 25 stays
		// locked since level 24 is unset.
		for (int n = 25; n <= 29; n++) {
			PlayerPrefs.SetInt ("level " + n, 1);
		}
		Open ("LevelSelection_Normal");
		Assert.All (new[] { "26", "27", "28", "29", "30" }, b => Assert.True (Interactable (b)));
		Assert.False (Interactable ("25"));
		Assert.DoesNotContain (Engine.Log, line => line.StartsWith ("exception"));
		// The press starts the spinner first; the level loads 0.5 seconds, 25 frames, later.
		Tap ("30");
		Assert.Equal ("LevelSelection_Normal", Application.loadedLevelName);
		Assert.Contains ("handheld: activity indicator (Large) started", Engine.Log);
		Wait (0.5f);
		Assert.Equal ("level 30", Application.loadedLevelName);
	}

	[Fact]
	public void ExpertListUnlocksEachLevelByTheOneBeforeAndEscapeLoadsIndexTwo () {
		PlayerPrefs.SetInt ("level 55", 1);
		Open ("LevelSelection_Expert");
		Assert.True (Interactable ("56"));
		Assert.False (Interactable ("57"));
		Assert.DoesNotContain (Engine.Log, line => line.StartsWith ("exception"));
		Escape ();
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void OldModeScreenLocksTheSecondModeWithAHintUntilLevel30 () {
		Open ("Modes");
		Assert.Equal (1, Drawn ("texture", "lock"));
		Assert.Equal (1, Drawn ("label", "Clear Normal Mode To Unlock This"));
		PlayerPrefs.SetInt ("level 30", 1);
		Wait (0.02f);
		Assert.Equal (0, Drawn ("texture", "lock"));
		Click ("", 1);
		Assert.Equal ("level 31", Application.loadedLevelName);
	}

	/// <summary>
	/// Page 1 draws 11 locks, page 2 draws 12 and page 3 draws 6, on a fresh install.
	/// </summary>
	[Theory]
	[InlineData ("LevelsMenu", 1)]
	[InlineData ("LevelsMenuExpert", 31)]
	public void OldPickerArrowsWrapLocksShowAndAnOpenLevelLoadsUnderTheOverlay (string scene, int first) {
		Open (scene);
		Assert.Equal (11, Drawn ("texture", "locker"));
		// Pages traced by lock count: page 1 shows 11, style 2 steps back and wraps to page 3 (6),
		// two style 1 presses reach page 1 then page 2 (12), one more page 3 (6), and the last
		// page 1 again.
		Click ("", 2);
		Assert.Equal (6, Drawn ("texture", "locker"));
		Click ("", 1);
		Click ("", 1);
		Assert.Equal (12, Drawn ("texture", "locker"));
		Click ("", 1);
		Assert.Equal (6, Drawn ("texture", "locker"));
		Click ("", 1);
		// Clearing the mode's first level opens the next one's button, which shows the loading bar
		// and loads it.
		PlayerPrefs.SetInt ("level " + first, 1);
		Wait (0.02f);
		Click ((first + 1).ToString ());
		Assert.True (menuback.loadbar);
		Assert.Equal (1, Drawn ("texture", "loading bar"));
		Assert.Equal ("level " + (first + 1), Application.loadedLevelName);
	}

	[Fact]
	public void MenubackEscapeLoadsIndexOne () {
		Open ("LevelsMenu");
		Escape ();
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void VehicleSelectSlidesToTractorTwoWhichOnlyEnoughPointsBuy () {
		Menu.points = 1000;
		Open ("VehicleSelect");
		Click ("", 5);
		for (int i = 0; i < 20; i++) {
			// 20 steps of 0.08 seconds, 1.6 seconds in all, let the slide started by style 5 end
			// at x = 25.
			Engine.Step (0.08f);
		}
		Assert.Equal (25, Object.FindObjectOfType<Menu> ().transform.position.x);
		// With 1000 points the purchase does nothing; with 10000 it costs 5000.
		Click ("P u r c h a s e");
		Assert.Equal (1000, Menu.points);
		Menu.points = 10000;
		Click ("P u r c h a s e");
		Assert.Equal (5000, Menu.points);
		Wait (0.02f);
		Click ("Play");
		Assert.Equal ("LevelsMenu", Application.loadedLevelName);
		Assert.True (Menu.tractor2);
	}

	[Fact]
	public void VehicleSelectBackLoadsTheMainMenu () {
		Open ("VehicleSelect");
		Click ("B a c k");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void PickedColourGoesOnThePreviewTruckWhichTurns () {
		// All colour flags false, so the preview starts with the Default material.
		truckselection.red = truckselection.green = truckselection.blue = false;
		Open ("VehicleSelect");
		Renderer truck = Object.FindObjectOfType<Renderer> ();
		Wait (0.1f);
		Assert.Equal ("Default", truck.material.name);
		Click ("Green");
		Wait (0.02f);
		Assert.Equal ("Green", truck.material.name);
		Assert.True (truck.transform.eulerAngles.y > 0);
	}
}
