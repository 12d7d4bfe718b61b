/*
 * Plays level scenes and checks their scripts: the start countdown and clock, the clear and fail
 * panels with what they save, pausing, camera cycling, the trailer hitch levels and the blocker
 * animation. Open, Tap, Click, Hit and Escape each run one frame of 0.02 seconds after acting, and
 * Wait(s) runs s / 0.02 frames rounded, so Wait(1) is 50 frames. Drawn counts entries of the last
 * GUI pass, and static flags of the game scripts are read directly.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play {

	/// <summary>
	/// GameObject.Find skips inactive objects, so the named object must be active here or the call
	/// throws.
	/// </summary>
	static string Text (string name) {
		return GameObject.Find (name).GetComponent<Text> ().text;
	}

	/// <summary>
	/// False for an inactive object as well as an absent one, since Find skips inactive objects.
	/// </summary>
	static bool Active (string name) {
		return GameObject.Find (name) != null;
	}

	[Fact]
	public void TimerCountsDownThreeTwoOneGoThenStartsTheGameAndTheClock () {
		Engine.SceneBuilder = scene => {
			new GameObject ("TimerToShow").AddComponent<Text> ();
			GameObject clock = new GameObject ("Clock");
			clock.AddComponent<AudioSource> ();
			timer time = clock.AddComponent<timer> ();
			time.targetTime = 30;
			time.style = new GUIStyle ();
			time.style2 = new GUIStyle ();
		};
		Open ("level 1");
		Assert.Equal (1, Drawn ("label", " 3"));
		// The seconds text stays hidden while the countdown is drawn.
		Assert.False (Active ("TimerToShow"));
		Wait (1);
		Assert.Equal (1, Drawn ("label", " 2"));
		Wait (1);
		Assert.Equal (1, Drawn ("label", " 1"));
		Wait (1);
		Assert.Equal (1, Drawn ("label", " G O"));
		// The game does not start while G O is shown, only one second later, after which the GUI
		// pass draws nothing.
		Assert.False (timer.startgame);
		Wait (1);
		Assert.True (timer.startgame);
		Assert.Empty (Engine.Pass);
		Assert.Equal ("25 Sec", Text ("TimerToShow"));
	}

	[Fact]
	public void ClockTurnsRedAtSixSecondsAndMusicOnMutesOrUnmutes () {
		Open ("level 2");
		timer time = Object.FindObjectOfType<timer> ();
		time.targetTime = 6.5f;
		// Wait(0.4f) runs 20 frames and Wait(0.2f) ten more, so the colour is checked 0.4 and 0.6
		// seconds after 6.5 was set, on either side of the six-second mark.
		Wait (0.4f);
		Assert.NotEqual (Color.red, time.style.normal.textColor);
		Wait (0.2f);
		Assert.Equal (Color.red, time.style.normal.textColor);
		// The clock reads the MusicOn string on a frame, so each change is checked one frame
		// later.
		PlayerPrefs.SetString ("MusicOn", "False");
		Wait (0.02f);
		Assert.True (AudioListener.pause);
		Assert.False (time.GetComponent<AudioSource> ().enabled);
		PlayerPrefs.SetString ("MusicOn", "True");
		Wait (0.02f);
		Assert.False (AudioListener.pause);
		Assert.True (time.GetComponent<AudioSource> ().enabled);
	}

	[Fact]
	public void LevelShowsItsNameGivesWallsCollidersAndTheEndpointClearsAndSaves () {
		Open ("level 3");
		Assert.Equal ("Level :  3", Text ("LevelName"));
		// Skip(1) drops Walls (2) itself, which GetComponentsInChildren lists first, so only the
		// child walls must carry colliders.
		Assert.All (GameObject.Find ("Walls (2)").GetComponentsInChildren<Transform> ().Skip (1),
			wall => Assert.NotNull (wall.GetComponent<BoxCollider> ()));
		Assert.Null (GameObject.Find ("Walls").GetComponent<BoxCollider> ());
		Hit ("truck", "endpoint");
		Assert.True (Active ("Cleared"));
		Assert.False (Active ("Failed"));
		// Clearing saves 1 under the scene's name and stops time.
		Assert.Equal (1, PlayerPrefs.GetInt ("level 3"));
		Assert.Equal (0, Time.timeScale);
		Assert.False (GameObject.Find ("One shot audio").GetComponent<AudioSource> ().mute);
		Tap ("NEXT");
		// Tap's frame step lets the requested load take effect, so the new name is already set.
		Assert.Equal ("level 4", Application.loadedLevelName);
	}

	[Fact]
	public void ConeOrTimeOutFailsTheLevelAndReplayReloadsIt () {
		Open ("level 4");
		Hit ("truck", "cone");
		Assert.True (Active ("Failed"));
		Assert.False (GameObject.Find ("One shot audio").GetComponent<AudioSource> ().mute);
		// A failed level saves nothing, so the key reads 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("level 4"));
		Tap ("REPLAY");
		Assert.Equal ("level 4", Application.loadedLevelName);
		Wait (0.02f);
		Assert.False (Active ("Failed"));
		// With 0.1 seconds left, the ten frames of Wait(0.2f) run the clock out, which fails the
		// level and disables the car's control.
		Object.FindObjectOfType<timer> ().targetTime = 0.1f;
		Wait (0.2f);
		Assert.True (Active ("Failed"));
		Assert.False (Object.FindObjectOfType<CarUserControl> ().enabled);
	}

	[Fact]
	public void PauseThenResumeRestoresTimeAndSound () {
		Open ("level 5");
		Tap ("PausedBtn");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Active ("Paused"));
		Assert.All (Object.FindObjectsOfType<AudioSource> (), s => Assert.True (s.mute));
		Tap ("RESUME");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Active ("Paused"));
		Assert.All (Object.FindObjectsOfType<AudioSource> (), s => Assert.False (s.mute));
	}

	[Fact]
	public void HitchButtonShowsNearTheTrailerAndOnlyAHitchedTrailerClearsTheLevel () {
		Open ("level 31");
		Assert.Equal ("level 31", Text ("LevelName"));
		// No blank hitch button is drawn while the truck is away from the trailer.
		Assert.Equal (0, Drawn ("button", ""));
		// Reaching the endpoint without a trailer shows a message box instead of clearing, and OK
		// puts time back to 1.
		Hit ("truck", "endpoint");
		Assert.Equal (1, Drawn ("box", ""));
		Click ("OK");
		Assert.Equal (1, Time.timeScale);
		// At z = -6 the truck is near the trailer; one frame later the blank button with style 9
		// is drawn and hitches it.
		GameObject.Find ("truck").transform.position = new Vector3 (0, 0, -6);
		Wait (0.02f);
		Click ("", 9);
		Assert.True (childmakerb.semiconfm);
		Assert.Same (GameObject.Find ("truck").GetComponent<Rigidbody> (), GameObject.Find ("trailer").GetComponent<ConfigurableJoint> ().connectedBody);
		Assert.Null (GameObject.Find ("CUBE1"));
		Hit ("truck", "endpoint");
		// Only with the trailer hitched does the endpoint draw NEXT and save.
		Assert.Equal (1, Drawn ("button", "NEXT"));
		Assert.Equal (1, PlayerPrefs.GetInt ("level 31"));
	}

	[Fact]
	public void ConeOrTrailerHitFailsTheTrailerLevel () {
		Open ("level 32");
		Hit ("trailer", "cone");
		Wait (0.02f);
		Assert.True (gamemaintwo.gameover);
		Assert.Equal (1, Drawn ("button", "REPLAY"));
		// The REPLAY button is 8% of the 720-pixel screen height, 57.6.
		Assert.Equal (Screen.height * 0.08f, Engine.Pass.First (e => e.text == "REPLAY").rect.height);
		// Reopening the scene clears the static gameover flag, so the truck's hit is seen on its
		// own.
		Open ("level 32");
		Assert.False (gamemaintwo.gameover);
		Hit ("truck", "cone");
		Assert.True (gamemaintwo.gameover);
	}

	[Fact]
	public void Level30ClearPanelEnterOpensTheExpertList () {
		Open ("level 30");
		Hit ("truck", "endpoint");
		Assert.Equal (1, PlayerPrefs.GetInt ("level 30"));
		Click ("ENTER");
		Assert.Equal ("LevelSelection_Expert", Application.loadedLevelName);
	}

	[Fact]
	public void PauseBoxFreezesTimeAndItsResumeButtonRestoresAndUnmutes () {
		Open ("level 33");
		Tap ("PauseBtn");
		Assert.True (pause.escape);
		Assert.Equal (0, Time.timeScale);
		Assert.All (Object.FindObjectsOfType<AudioSource> (), s => Assert.True (s.mute));
		// Of the blank buttons, style 3 resumes and style 4 loads build index 1.
		Click ("", 3);
		Assert.False (pause.escape);
		Assert.Equal (1, Time.timeScale);
		Assert.All (Object.FindObjectsOfType<AudioSource> (), s => Assert.False (s.mute));
		Tap ("PauseBtn");
		Click ("", 4);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void CamPressesCycleTheViewsAndWrapToTheFirst () {
		Open ("level 6");
		GameObject[] views = Object.FindObjectOfType<SimpleActivatorMenu> ().objects;
		// Each Cam press leaves only the next view active, so three presses give 1, 2 and back to
		// 0.
		foreach (int expected in new[] { 1, 2, 0 }) {
			Tap ("Cam");
			Assert.Equal (new[] { expected }, Enumerable.Range (0, 3).Where (i => views[i].activeSelf));
		}
	}

	[Fact]
	public void CouplerJoinsAndParentsOnlyAPlayerTaggedBody () {
		Open ("level 34");
		GameObject truck = GameObject.Find ("truck");
		GameObject coupler = GameObject.Find ("coupler");
		// A cone-tagged body is ignored; the Player-tagged truck is joined and made the coupler's
		// child.
		Hit ("coupler", "cone");
		Assert.Null (coupler.GetComponent<ConfigurableJoint> ().connectedBody);
		Hit ("coupler", "Player");
		Assert.Same (truck.GetComponent<Rigidbody> (), coupler.GetComponent<ConfigurableJoint> ().connectedBody);
		Assert.Same (coupler.transform, truck.transform.parent);
	}

	[Fact]
	public void GameOverBoxShowsWhileChecksemiIsFalseAndOkReloadsTheLevel () {
		Open ("level 35");
		Assert.Equal (0, Drawn ("box", "Game Over"));
		Object.FindObjectOfType<semijoint> ().checksemi = false;
		Wait (0.02f);
		Assert.Equal (1, Drawn ("box", "Game Over"));
		// The listener is paused and the load count kept, so the checks show that OK unpauses and
		// reloads even the same scene.
		AudioListener.pause = true;
		int loads = Engine.Loads;
		Click ("OK");
		Assert.Equal (loads + 1, Engine.Loads);
		Assert.Equal ("level 35", Application.loadedLevelName);
		Assert.False (AudioListener.pause);
	}

	[Fact]
	public void BlockerModelPlaysTheUpClip () {
		Open ("level 7");
		blocker barrier = Object.FindObjectOfType<blocker> ();
		Assert.True (barrier.model.GetComponent<Animation> ().IsPlaying ("up"));
	}
}
