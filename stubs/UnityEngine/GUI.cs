// Stand-in for the Unity engine: immediate-mode GUI, written from the scripts' calls. Nothing is
// rendered; each control is recorded in Host.Drawn, and the click or text that the host queued is
// taken by the control under it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIContent
	{
		public string text;

		public GUIContent(string text) => this.text = text;

		public static implicit operator GUIContent(string text) => new GUIContent(text);
	}

	public class GUISkin : Object
	{
		public Font font;
	}

	public class GUI
	{
		public delegate void WindowFunction(int id);

		static GUISkin chosen;
		static readonly GUISkin standard = new GUISkin();
		public static Color color = Color.white, backgroundColor = Color.white;
		public static bool changed;
		internal static Vector2? click;
		internal static string typed;
		internal static int focus = -1, control;
		internal static Vector2 origin, cursor;
		static readonly Stack<Vector2> groups = new Stack<Vector2>();

		// Setting null gives the default skin back.
		public static GUISkin skin
		{
			get => chosen ?? standard;
			set => chosen = value;
		}

		// Records a control; returns the queued click relative to it when the click falls inside.
		static Vector2? Draw(string kind, Rect rect, string text, bool takesClick = true)
		{
			rect.x += origin.x;
			rect.y += origin.y;
			Host.Drawn.Add((kind, rect, text));
			control++;
			if (!takesClick || click == null || !rect.Contains(click.Value))
				return null;
			Vector2 point = click.Value;
			click = null;
			return new Vector2(point.x - rect.x, point.y - rect.y);
		}

		public static void Box(Rect position, GUIContent content) => Draw("Box", position, content.text, false);

		public static void Label(Rect position, GUIContent content) => Draw("Label", position, content.text, false);

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect = 0) =>
			Draw("DrawTexture", position, image ? image.name : null, false);

		public static bool Button(Rect position, GUIContent content) => Draw("Button", position, content.text) != null;

		public static bool Toggle(Rect position, bool value, GUIContent content)
		{
			if (Draw("Toggle", position, content.text) == null)
				return value;
			changed = true;
			return !value;
		}

		public static int Toolbar(Rect position, int selected, GUIContent[] contents) => Cells("Toolbar", position, selected, contents, contents.Length);

		public static int SelectionGrid(Rect position, int selected, GUIContent[] contents, int xCount) => Cells("SelectionGrid", position, selected, contents, xCount);

		static int Cells(string kind, Rect position, int selected, GUIContent[] contents, int columns)
		{
			Vector2? point = Draw(kind, position, string.Join("|", Array.ConvertAll(contents, c => c.text)));
			if (point == null)
				return selected;
			int rows = (contents.Length + columns - 1) / columns;
			int cell = (int)(point.Value.y * rows / position.height) * columns + (int)(point.Value.x * columns / position.width);
			if (cell >= contents.Length || cell == selected)
				return selected;
			changed = true;
			return cell;
		}

		public static string TextField(Rect position, string text, int maxLength) => Text("TextField", position, text, text, maxLength);

		public static string TextArea(Rect position, string text) => Text("TextArea", position, text, text, -1);

		public static string PasswordField(Rect position, string password, char maskChar, int maxLength) =>
			Text("PasswordField", position, password, new string(maskChar, password.Length), maxLength);

		// A click gives the control the focus; the focused control takes the typed text.
		static string Text(string kind, Rect position, string text, string shown, int maxLength)
		{
			int id = control;
			if (Draw(kind, position, shown) != null)
				focus = id;
			if (focus != id || typed == null)
				return text;
			text += typed;
			typed = null;
			changed = true;
			return maxLength >= 0 && text.Length > maxLength ? text.Substring(0, maxLength) : text;
		}

		// Controls inside are placed relative to the window; GUILayout stacks them from its top.
		public static Rect Window(int id, Rect clientRect, WindowFunction func, GUIContent text)
		{
			Draw("Window", clientRect, text.text, false);
			groups.Push(origin);
			origin = new Vector2(clientRect.x, clientRect.y);
			cursor = new Vector2(10, 20);
			func(id);
			EndGroup();
			return clientRect;
		}

		public static void BeginGroup(Rect position)
		{
			groups.Push(origin);
			origin = new Vector2(origin.x + position.x, origin.y + position.y);
		}

		// As in the engine, ending a group that was never begun is an error.
		public static void EndGroup()
		{
			if (groups.Count == 0)
				Debug.LogError("GUI Error: You are popping more GUIClips than you are pushing.");
			else
				origin = groups.Pop();
		}
	}

	public class GUILayoutOption
	{
		internal bool width;
		internal float value;
	}

	public class GUILayout
	{
		public static GUILayoutOption Width(float width) => new GUILayoutOption { width = true, value = width };

		public static GUILayoutOption Height(float height) => new GUILayoutOption { value = height };

		public static bool Button(string text, params GUILayoutOption[] options)
		{
			Rect rect = new Rect(GUI.cursor.x, GUI.cursor.y, 100, 20);
			foreach (GUILayoutOption option in options)
				if (option.width)
					rect.width = option.value;
				else
					rect.height = option.value;
			GUI.cursor.y += rect.height + 4;
			return GUI.Button(rect, text);
		}
	}
}
