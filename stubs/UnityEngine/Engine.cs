// Stand-in for the Unity engine: time, input, settings, levels, sound and the plain components the
// game's scripts use, written from their calls. The host (Host.cs) drives the values that Unity's
// player would set.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		internal static float time;
	}

	public class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<string> buttons = new HashSet<string>();
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount => touches.Length;

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

		public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
	}

	// Kept in memory for the run.
	public class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static void SetInt(string key, int value) => values[key] = value;
		public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int i ? i : 0;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static float GetFloat(string key) => values.TryGetValue(key, out object value) && value is float f ? f : 0;
	}

	// Levels are matched to their index through the host's level list, as Unity's build settings do.
	public class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Only the name and index change: no objects are removed or created, whereas Unity
		/// replaces the scene with the level's objects.
		/// </summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			loadedLevel = Host.levels.IndexOf(name);
		}

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			loadedLevelName = Host.levels.ElementAtOrDefault(index);
		}

		/// <summary>
		/// Only sets a flag, which the frame loop does not read; a Unity player would close.
		/// </summary>
		public static void Quit() => Host.Quit = true;
	}

	public class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
			Host.Log.Add(message?.ToString());
		}

		/// <summary>
		/// Goes out exactly as Log does; Unity marks it as an error.
		/// </summary>
		public static void LogError(object message) => Log(message);
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Only records the clip and point; Unity plays the clip from a temporary AudioSource
		/// object.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Host.Played.Add((clip, position));
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => (Camera)g.GetComponent(typeof(Camera))).FirstOrDefault(c => c && c.enabled);
	}

	public class Light : Behaviour
	{
		float value = 1;

		public float intensity
		{
			get => value;
			set => this.value = Math.Clamp(value, 0f, 8f);
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Mesh : Object
	{
		public Vector3[] vertices;
		public int[] triangles;
		public Vector2[] uv, uv2;
	}

	public class Texture : Object { }

	public class Font : Object { }

	public class GUIText : Behaviour
	{
		public string text;
	}

	// Its screen rect is pixelInset, moved by the transform's position as a fraction of the screen.
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition)
		{
			Rect rect = pixelInset;
			rect.x += transform.position.x * Screen.width;
			rect.y += transform.position.y * Screen.height;
			return rect.Contains(screenPosition);
		}
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject { get; }

		public Collision(GameObject gameObject) => this.gameObject = gameObject;
	}

	[Flags]
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	// The world is a flat floor at y = 0: a move that would go below it stops on it.
	public class CharacterController : Collider
	{
		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 position = transform.position + motion;
			CollisionFlags flags = position.y < 0 ? CollisionFlags.Below : CollisionFlags.None;
			position.y = Math.Max(position.y, 0);
			transform.position = position;
			return flags;
		}
	}

	public enum HideFlags { None, DontSave }

	public enum DepthTextureMode { None }

	public enum RenderingPath { UsePlayerSettings }

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class ExecuteInEditMode : Attribute { }

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type type) => this.type = type;
	}
}
