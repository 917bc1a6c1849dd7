// The host's part, as Unity would play it: loads Level1, builds its objects from the game's scripts
// as the scene holds them, then runs frames through the engine stand-in and plays as a player.
using System;
using UnityEngine;

// Builds a scene by hand and drives it through the host. It sets the level list and screen, marks
// Level1 loaded, attaches the game's scripts to a player, two cameras and a pause object, then
// steps frames while setting axes, clicking GUI controls and sending collision messages. After
// each stage it prints the state. Awake and OnEnable run inside AddComponent, and Start runs on
// the first stepped frame.
Host.SetLevels("WelcomeScene", "MainMenuScene", "Level1", "Level2", "WinScene", "DeadScene");
Host.SetScreen(1024, 768);
// With the list above, Level1 gets index 2; loading only sets that name and index.
Application.LoadLevel("Level1");

GameObject player = new GameObject("MyPlayer");
player.AddComponent<FPSWalker>();
PlayerHealthScript health = player.AddComponent<PlayerHealthScript>();
health.health = 80;
Collection collection = player.AddComponent<Collection>();
collection.particals = new GameObject("CoinSparks");
collection.collectSound = new AudioClip { name = "collect" };
TimeScript timer = player.AddComponent<TimeScript>();
timer.time = player.AddComponent<GUIText>();
PlayerMoveController move = player.AddComponent<PlayerMoveController>();
move.joystickLeft = new GameObject("JoystickLeft");
move.joystickRight = new GameObject("JoystickRight");

GameObject topCamera = new GameObject("Main Camera") { tag = "MainCamera" };
Camera cam1 = topCamera.AddComponent<Camera>();
topCamera.AddComponent<CameraOrbit>().target = player.transform;
Camera cam2 = new GameObject("Back Camera").AddComponent<Camera>();
PauseMenu pause = new GameObject("GameObject1").AddComponent<PauseMenu>();
pause.cam1 = cam1;
pause.cam2 = cam2;
GameObject coin = new GameObject("Cionss");
GameObject sphere = new GameObject("Sphere");

Host.SetAxis("Vertical", 1);
// 120 frames of 1/60 s make 2 s of game time while the time scale stays 1.
Host.Step(1f / 60, 120);
Host.SetAxis("Vertical", 0);
Console.WriteLine($"After 2 s walking: \"{timer.time.text}\", player at {player.transform.position}, camera at {topCamera.transform.position}");

// Aims at the middle of the last control labelled Pause in the previous frame's GUI pass, so a
// Step must come first; the click is taken during the next Step.
Host.ClickOn("Pause");
Host.Step(1f / 60, 30);
Console.WriteLine($"Pause clicked: paused {pause.paused}, time scale {Time.timeScale}, \"{timer.time.text}\"");
Host.ClickOn("Resume");
Host.Step(1f / 60, 2);
Console.WriteLine($"Resume clicked: paused {pause.paused}, time scale {Time.timeScale}");

// Runs at once, outside the frame loop, on each enabled behaviour of the player.
player.SendMessage("OnCollisionEnter", new Collision(coin));
Console.WriteLine($"Coin touched: PlayerHP {PlayerPrefs.GetFloat("PlayerHP")}, health {health.health}, coin left {GameObject.Find("Cionss") != null}");

player.SendMessage("OnCollisionEnter", new Collision(sphere));
Host.Step(0.1f, 3);
Console.WriteLine($"Sphere touched: CurrentLevel {PlayerPrefs.GetInt("CurrentLevel")}, LevelCleared {PlayerPrefs.GetInt("LevelCleared")}, level loaded {Application.loadedLevelName}");
