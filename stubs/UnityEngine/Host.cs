// Stand-in for the Unity engine: the host's part. It plays the engine's frame loop over the scene
// that the caller builds, and gives it the screen, input, clicks, typed text and level list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		class Timer
		{
			public MonoBehaviour owner;
			public float due;
			public int frame;
			public Action act;
			public IEnumerator routine;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<string> levels = new List<string>();
		static readonly List<Timer> timers = new List<Timer>();
		static Touch[] nextTouches = new Touch[0];
		static int frame;
		public static readonly List<string> Log = new List<string>();
		public static readonly List<(AudioClip clip, Vector3 point)> Played = new List<(AudioClip, Vector3)>();
		public static readonly List<(string kind, Rect rect, string text)> Drawn = new List<(string, Rect, string)>();
		public static bool Quit;

		public static void Reset()
		{
			scene.Clear();
			levels.Clear();
			timers.Clear();
			Log.Clear();
			Played.Clear();
			Drawn.Clear();
			PlayerPrefs.values.Clear();
			Input.axes.Clear();
			Input.buttons.Clear();
			Input.touches = nextTouches = new Touch[0];
			Quit = false;
			Time.timeScale = 1;
			Time.time = Time.deltaTime = 0;
			AudioListener.volume = 1;
			Application.loadedLevelName = null;
			Application.loadedLevel = -1;
			SetScreen(800, 600);
			GUI.skin = null;
			GUI.color = GUI.backgroundColor = Color.white;
			GUI.focus = -1;
			GUI.click = null;
			GUI.typed = null;
		}

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		public static void SetLevels(params string[] names)
		{
			levels.Clear();
			levels.AddRange(names);
		}

		public static void SetAxis(string axisName, float value) => Input.axes[axisName] = value;

		public static void SetButton(string buttonName, bool down)
		{
			if (down)
				Input.buttons.Add(buttonName);
			else
				Input.buttons.Remove(buttonName);
		}

		// A touch that begins at a screen point (origin bottom left) in the next frame.
		public static void Touch(float x, float y) => nextTouches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) } };

		// A click at a GUI point (origin top left), taken in the next GUI pass.
		public static void Click(float x, float y) => GUI.click = new Vector2(x, y);

		// A click on the middle of the control with this text in the last GUI pass.
		public static void ClickOn(string text)
		{
			Rect rect = Drawn.Last(d => d.text == text).rect;
			Click(rect.x + rect.width / 2, rect.y + rect.height / 2);
		}

		public static void Type(string text) => GUI.typed = text;

		internal static void After(MonoBehaviour owner, float seconds, Action act, IEnumerator routine) =>
			timers.Add(new Timer { owner = owner, due = Time.time + seconds, frame = frame, act = act, routine = routine });

		// Runs a coroutine to its next yield; WaitForSeconds waits on scaled time, anything else a frame.
		internal static void Run(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				After(owner, routine.Current is WaitForSeconds wait ? wait.seconds : 0, null, routine);
		}

		internal static void Stop(MonoBehaviour owner) => timers.RemoveAll(t => t.owner == owner && t.routine != null);

		public static void Step(float seconds = 1f / 60, int frames = 1)
		{
			for (int i = 0; i < frames; i++)
				Frame(seconds);
		}

		static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.touches = nextTouches;
			nextTouches = new Touch[0];
			List<MonoBehaviour> behaviours = scene.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
				if (Running(behaviour))
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
			Send(behaviours, "FixedUpdate");
			Send(behaviours, "Update");
			foreach (Timer timer in timers.ToList())
			{
				if (timer.owner is not null && !timer.owner)
					timers.Remove(timer);
				else if (timer.frame < frame && timer.due <= Time.time && timers.Remove(timer))
				{
					if (timer.routine != null)
						Run(timer.owner, timer.routine);
					else
						timer.act();
				}
			}
			Send(behaviours, "LateUpdate");
			Drawn.Clear();
			GUI.control = 0;
			GUI.cursor = GUI.origin = new Vector2(0, 0);
			foreach (MonoBehaviour behaviour in behaviours)
				if (Running(behaviour))
				{
					GUI.changed = false;
					behaviour.Call("OnGUI");
				}
			GUI.click = null;
			GUI.typed = null;
			Input.touches = new Touch[0];
		}

		static bool Running(MonoBehaviour behaviour) => behaviour && behaviour.awakened && behaviour.enabled && behaviour.gameObject.live;

		static void Send(List<MonoBehaviour> behaviours, string message)
		{
			foreach (MonoBehaviour behaviour in behaviours)
				if (Running(behaviour) && behaviour.started)
					behaviour.Call(message);
		}
	}
}
