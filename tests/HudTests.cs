/*
 * Checks the in-level HUD: the pause menu and its view buttons, touch pausing and camera
 * switching, the countdown timer and the frame-rate display. Level builds the player's move
 * controller, its joysticks, two cameras and the PauseMenu, then steps once so every script has
 * started. These scripts share global state such as Time.timeScale, the loaded level and the
 * static TimeScript.gameRunning, so the assembly attribute turns off parallel test runs.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HudTests : SceneTest
{
	/// <summary>
	/// Set by Level so that tests can check the controller and the cameras the menu switches.
	/// </summary>
	PlayerMoveController move;
	Camera cam1, cam2;

	// A level as its scene holds it: MyPlayer with its move controller, two cameras and
	// GameObject1 with the PauseMenu.
	PauseMenu Level()
	{
		move = Add<PlayerMoveController>("MyPlayer");
		move.joystickLeft = new GameObject("JoystickLeft");
		move.joystickRight = new GameObject("JoystickRight");
		// The joysticks start at x 0 and 700, so the view test can see both pushed 100 outward and
		// then restored.
		move.joystickRight.transform.position = new Vector3(700, 0, 0);
		cam1 = Add<Camera>("Main Camera");
		cam1.gameObject.tag = "MainCamera";
		cam2 = Add<Camera>("Camera2");
		PauseMenu menu = Add<PauseMenu>("GameObject1");
		menu.cam1 = cam1;
		menu.cam2 = cam2;
		// A clip is assigned so that each button's click sound can be counted in Host.Played.
		menu.ClickSound = new AudioClip();
		Host.Step();
		return menu;
	}

	[Fact]
	public void PauseMenuPausesAndItsWindowButtonsWork()
	{
		// Two levels are registered so that Reload and MainMenu resolve to indices and names.
		Host.SetLevels("MainMenuScene", "Level1");
		Application.LoadLevel("Level1");
		PauseMenu menu = Level();
		Click("Pause");
		// Pausing must set timeScale to 0 and draw the window.
		Assert.True(menu.paused && Time.timeScale == 0 && Drawn("Pause Menu"));
		Click("Reload");
		Assert.Equal((1, "Level1"), (Application.loadedLevel, Application.loadedLevelName));
		Click("MainMenu");
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
		Click("Resume");
		Host.Step();
		Assert.False(menu.paused || Time.timeScale == 0 || Drawn("Pause Menu"));
		// Pause, Reload, MainMenu and Resume each play the click sound once, four times in all.
		Assert.Equal(4, Host.Played.FindAll(p => p.clip == menu.ClickSound).Count);
	}

	[Fact]
	public void PauseButtonIsGoneForAMomentAfterAPressAndWhilePaused()
	{
		Level();
		Click("Pause");
		// One second of steps while paused must not bring the Pause button back. After Resume it
		// stays hidden at 0.1 s and returns by 0.5 s.
		Host.Step(0.1f, 10);
		Assert.False(Drawn("Pause"));
		Click("Resume");
		Host.Step(0.1f);
		Assert.False(Drawn("Pause"));
		Host.Step(0.1f, 4);
		Assert.True(Drawn("Pause"));
	}

	[Fact]
	public void PauseMenuViewButtonSwitchesControllerJoysticksCamerasAndZoom()
	{
		PauseMenu menu = Level();
		// Top disables the controller, clears waited, swaps to cam2, hides Front and pushes the
		// joysticks to x −100 and 800. Back must undo each of these.
		Click("Top");
		Host.Step();
		Assert.False(move.enabled || menu.waited || cam1.enabled || Drawn("Front"));
		Assert.True(cam2.enabled && Drawn("Back"));
		Assert.Equal((-100f, 800f), (move.joystickLeft.transform.position.x, move.joystickRight.transform.position.x));
		Click("Back");
		Host.Step();
		Assert.True(move.enabled && menu.waited && cam1.enabled && Drawn("Top") && Drawn("Front"));
		Assert.Equal((0f, 700f), (move.joystickLeft.transform.position.x, move.joystickRight.transform.position.x));
	}

	[Fact]
	public void PauseMenuZoomNarrowsTheMainCameraAndTurnsIt()
	{
		Level();
		// Front narrows the main camera to 40 degrees and turns it to 355 about y. Zoom Out
		// restores 60 and a zero y rotation.
		Click("Front");
		Assert.Equal(40, cam1.fieldOfView);
		Assert.Equal(355, cam1.transform.localEulerAngles.y, 2);
		Host.Step(0.1f, 4);
		Click("Zoom Out");
		Assert.Equal(60, cam1.fieldOfView);
		Assert.Equal(0, cam1.transform.rotation.y, 4);
	}

	[Fact]
	public void PauseButtonTouchPausesAndItsWindowButtonsWork()
	{
		// The touch at (30, 30) falls inside the 60 × 60 Pause texture.
		Add<GUITexture>("Pause").pixelInset = new Rect(0, 0, 60, 60);
		PauseButtonTouch pause = Add<PauseButtonTouch>();
		Host.Touch(30, 30);
		Host.Step();
		Assert.True(pause.paused && Time.timeScale == 0);
		Click("Reload");
		// Reload loads Level1 by name, Options loads Levels, and Quit asks Host to quit.
		Assert.Equal("Level1", Application.loadedLevelName);
		Click("Options");
		Assert.Equal("Levels", Application.loadedLevelName);
		Click("Quit");
		Assert.True(Host.Quit);
		Click("Resume");
		Assert.False(pause.paused);
	}

	[Fact]
	public void CameraScriptTouchFlipsControllerPauseFlagAndCameras()
	{
		PauseMenu menu = Level();
		Add<GUITexture>("Button").pixelInset = new Rect(700, 500, 100, 100);
		CameraScript view = Add<CameraScript>();
		view.cam1 = cam1;
		view.cam2 = cam2;
		// (750, 550) lies inside the 100 × 100 Button texture placed at (700, 500).
		Host.Touch(750, 550);
		Host.Step();
		Assert.False(move.enabled || menu.waited || cam1.enabled);
		Assert.True(cam2.enabled);
	}

	[Fact]
	public void FrontCameraSwitchesTheFieldOfView()
	{
		Camera camera = Add<Camera>("Main Camera");
		camera.gameObject.tag = "MainCamera";
		Add<FrontCamera>();
		Host.Step();
		Click("Front View");
		Assert.Equal(40, camera.fieldOfView);
		Host.Step();
		Click("Normal View");
		Assert.Equal(60, camera.fieldOfView);
	}

	[Fact]
	public void TimeScriptCountsDownAndLoadsDeadSceneAtZero()
	{
		TimeScript timer = Add<TimeScript>("MyPlayer");
		timer.time = timer.gameObject.AddComponent<GUIText>();
		Host.Step(0.5f, 3);
		// 1.5 s into 3:00, the 178.5 s left shows as 02:58. After 178 more seconds, 0.5 s remains
		// and no level has been loaded. The next second loads DeadScene.
		Assert.Equal("Time left: 02:58", timer.time.text);
		Host.Step(1f, 178);
		Assert.Null(Application.loadedLevelName);
		Host.Step(1f);
		Assert.Equal("DeadScene", Application.loadedLevelName);
	}

	[Fact]
	public void TimeScriptHoldsWhileTheGameIsNotRunning()
	{
		TimeScript timer = Add<TimeScript>();
		timer.time = timer.gameObject.AddComponent<GUIText>();
		// With the static flag cleared, the count holds at 03:00 for five seconds. The SceneTest
		// constructor resets the flag for other tests.
		TimeScript.gameRunning = false;
		Host.Step(1f, 5);
		Assert.Equal("Time left: 03:00", timer.time.text);
	}

	[Fact]
	public void DrawFpsWritesTheRateEachInterval()
	{
		DrawFps fps = Add<DrawFps>();
		GUIText text = fps.gameObject.AddComponent<GUIText>();
		fps.show = true;
		// 40 frames at 1/60 s cover about 0.67 s, and the text must then read 60.0.
		Host.Step(1f / 60, 40);
		Assert.Equal("FPS: 60.0", text.text);
	}

	[Fact]
	public void DrawFpsWithoutAGUITextTurnsItselfOff()
	{
		// Without a GUIText, the script must disable itself on its first step.
		DrawFps fps = Add<DrawFps>();
		fps.show = true;
		Host.Step();
		Assert.False(fps.enabled);
	}
}
