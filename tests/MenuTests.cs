/*
 * Checks the menu-scene scripts: the timed welcome screen, the OnGUI button menus, a mouse-driven
 * menu item, loading levels by index, muting, and the touch back button. Level changes are read
 * from Application.loadedLevelName, which stays null until a script loads a level.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void WelcomeSceneLoadsTheMainMenuSevenSecondsAfterStart()
	{
		Add<WelcomeScene>();
		// Fourteen 0.5 s steps reach 7 s with no load. The fifteenth step, at 7.5 s, must load
		// MainMenuScene.
		Host.Step(0.5f, 14);
		Assert.Null(Application.loadedLevelName);
		Host.Step(0.5f);
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void NewBehaviourScriptButtonsLogTheirMessages()
	{
		Add<NewBehaviourScript>();
		Host.Step();
		// Each Click draws, clicks and steps, so the three messages are logged in click order.
		Click("Play Game");
		Click("About");
		Click("Exit");
		Assert.Equal(new[] { "You clicked the button!", "About!", "Exit" }, Host.Log);
	}

	[Fact]
	public void MenuCodeHighlightsOnHoverAndQuitsOrLogsOnMouseUp()
	{
		MenuCode item = Add<MenuCode>();
		Renderer renderer = item.gameObject.AddComponent<Renderer>();
		// Mouse events are sent by name: entering turns the material red and leaving turns it
		// white.
		item.gameObject.SendMessage("OnMouseEnter");
		Assert.Equal(Color.red, renderer.material.color);
		item.gameObject.SendMessage("OnMouseExit");
		Assert.Equal(Color.white, renderer.material.color);
		item.gameObject.SendMessage("OnMouseUp");
		// A non-quit item logs this string as it stands and does not quit. Setting IsQuitButton
		// makes mouse-up quit.
		Assert.Equal(new[] { "acccrecrwrr" }, Host.Log);
		Assert.False(Host.Quit);
		item.IsQuitButton = true;
		item.gameObject.SendMessage("OnMouseUp");
		Assert.True(Host.Quit);
	}

	[Fact]
	public void PuasseLoadsLevelsByIndex()
	{
		// Three levels are registered so that the buttons map to indices 1 and 2.
		Host.SetLevels("MainMenuScene", "Level1", "Level2");
		Add<Puasse>();
		Host.Step();
		Click("Level 1");
		Assert.Equal((1, "Level1"), (Application.loadedLevel, Application.loadedLevelName));
		Click("Level 2");
		Assert.Equal((2, "Level2"), (Application.loadedLevel, Application.loadedLevelName));
	}

	[Fact]
	public void MenusMainDrawsTheLevelPanel()
	{
		Add<Menus>().Main();
		// Main draws the five panel items in this order and logs nothing.
		Assert.Equal(new[] { "all", "nowww", "TestMap", "start level", "go back" }, Host.Drawn.ConvertAll(d => d.text));
		Assert.Empty(Host.Log);
	}

	[Fact]
	public void SoundOnOffMutesAndRestores()
	{
		Add<SoundOnOff>();
		Host.Step();
		Click("Off");
		// Off sets AudioListener.volume to 0, and On sets it back to 1.
		Assert.Equal(0, AudioListener.volume);
		Host.Step();
		Click("On");
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void BackTouchOnTheBackTexturePlaysAndLoadsTheMainMenu()
	{
		Add<GUITexture>("Back").pixelInset = new Rect(0, 0, 100, 50);
		BackTouch back = Add<BackTouch>();
		back.backSound = new AudioClip();
		// A touch outside the Back texture loads nothing. A touch inside it at (50, 20) plays
		// backSound once and loads the main menu.
		Host.Touch(300, 300);
		Host.Step();
		Assert.Null(Application.loadedLevelName);
		Host.Touch(50, 20);
		Host.Step();
		Assert.Equal(back.backSound, Assert.Single(Host.Played).clip);
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}
}
