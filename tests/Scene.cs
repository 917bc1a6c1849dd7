using System.Linq;
using System.Reflection;
using UnityEngine;

// Test helpers: a fresh engine stand-in for each test, objects made as a scene holds them, and the
// private state that a script keeps to itself.
public abstract class SceneTest
{
	protected SceneTest()
	{
		Host.Reset();
		TimeScript.gameRunning = true;
		Quads.meshes = null;
		Quads.currentQuads = 0;
		Triangles.meshes = null;
		Triangles.currentTris = 0;
	}

	protected static T Add<T>(string name = "Object") where T : Component => new GameObject(name).AddComponent<T>();

	protected static object Private(object script, string field) =>
		script.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(script);

	protected static bool Drawn(string text) => Host.Drawn.Any(d => d.text == text);

	protected static void Click(string text)
	{
		Host.ClickOn(text);
		Host.Step();
	}
}
