// Stand-in for the Unity engine: a plain replacement so the game's scripts build and run without
// Unity. Objects, GameObjects and components, written from the scripts' calls. Transforms keep
// world values and do not carry their children along.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name;
		public HideFlags hideFlags;

		// A destroyed Object compares equal to null and is false as a bool, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object obj) => obj != null;
		public override bool Equals(object other) => ReferenceEquals(this, other);
		public override int GetHashCode() => base.GetHashCode();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Component part = original as Component;
			GameObject copy = GameObject.Clone(part ? part.gameObject : (GameObject)original, null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Wake();
			return part ? copy.GetComponent(part.GetType()) : copy;
		}

		public static Object[] FindObjectsOfType(Type type) =>
			Host.scene.Where(g => g.live).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();

		/// <summary>
		/// Destroys at once; Unity's Destroy waits for the end of the frame, until which the object
		/// still counts as alive.
		/// </summary>
		public static void Destroy(Object obj) => DestroyImmediate(obj);

		public static void Destroy(Object obj, float t) => Host.After(null, t, () => DestroyImmediate(obj), null);

		/// <summary>
		/// Sends no OnDisable or OnDestroy, unlike Unity; a destroyed component keeps its place in
		/// the components list, where Unity removes it.
		/// </summary>
		public static void DestroyImmediate(Object obj)
		{
			if (obj is GameObject g && g)
			{
				g.transform.parent = null;
				foreach (GameObject x in g.Tree().ToList())
				{
					x.components.ForEach(c => c.destroyed = true);
					x.destroyed = true;
					Host.scene.Remove(x);
				}
			}
			if (obj is not null)
				obj.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject => this;
		public GUIText guiText => (GUIText)GetComponent(typeof(GUIText));
		public GUITexture guiTexture => (GUITexture)GetComponent(typeof(GUITexture));

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			Host.scene.Add(this);
		}

		internal bool live => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.live);

		internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));

		IEnumerable<MonoBehaviour> Behaviours() => Tree().Where(g => g.live).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!GetComponent(required.type))
					AddComponent(required.type);
			Component added = Attach((Component)Activator.CreateInstance(type));
			if (added is MonoBehaviour behaviour && live)
				behaviour.Wake();
			return added;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public Component[] GetComponents(Type type) => components.Where(type.IsInstanceOfType).ToArray();

		public Component[] GetComponentsInChildren(Type type) => Tree().Where(g => g.live).SelectMany(g => g.GetComponents(type)).ToArray();

		public T[] GetComponentsInChildren<T>() where T : Component => GetComponentsInChildren(typeof(T)).Cast<T>().ToArray();

		/// <summary>
		/// A message no behaviour handles is ignored silently; Unity's default reports an error
		/// when there is no receiver.
		/// </summary>
		public void SendMessage(string methodName, params object[] args)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				if (live && behaviour.enabled)
					behaviour.Call(methodName, args);
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf)
				return;
			if (!value)
				foreach (MonoBehaviour behaviour in Behaviours())
				{
					Host.Stop(behaviour);
					if (behaviour.awakened && behaviour.enabled)
						behaviour.Call("OnDisable");
				}
			activeSelf = value;
			if (value)
				Wake();
		}

		internal void Wake()
		{
			foreach (MonoBehaviour behaviour in Behaviours())
				behaviour.Wake();
		}

		internal static GameObject Clone(GameObject source, Transform parent)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
			copy.transform.parent = parent;
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components.Where(c => c is not Transform))
				copy.Attach(component.Copy());
			foreach (Transform child in source.transform.children)
				Clone(child.gameObject, copy.transform);
			return copy;
		}

		/// <summary>
		/// Matches the whole name only; Unity's Find also takes a path of names separated by '/'.
		/// </summary>
		public static GameObject Find(string name) => Host.scene.FirstOrDefault(g => g.live && g.name == name);

		/// <summary>
		/// An unknown tag gives an empty array; Unity throws for a tag that is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.scene.Where(g => g.live && g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));
		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));
		public Collider collider => (Collider)GetComponent(typeof(Collider));
		public GUIText guiText => gameObject.guiText;
		public GUITexture guiTexture => gameObject.guiTexture;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public Component GetComponent(string type) => gameObject.GetComponent(type);

		// Field values are copied, as Instantiate copies a prefab's components.
		internal Component Copy()
		{
			// The copy is shallow: references and lists still point at the source's objects,
			// whereas Unity's Instantiate copies serialized lists and repoints references inside
			// the copied hierarchy.
			Component copy = (Component)MemberwiseClone();
			if (copy is MonoBehaviour behaviour)
				behaviour.awakened = behaviour.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get => on;
			set
			{
				if (on == value)
					return;
				on = value;
				if (this is MonoBehaviour behaviour && behaviour.awakened && gameObject.live)
					behaviour.Call(value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awakened, started;

		public static void print(object message) => Debug.Log(message);

		public void StartCoroutine(IEnumerator routine) => Host.Run(this, routine);

		public void Invoke(string methodName, float time) => Host.After(this, time, () => Call(methodName), null);

		internal void Wake()
		{
			if (!awakened)
			{
				awakened = true;
				Call("Awake");
			}
			if (enabled)
				Call("OnEnable");
		}

		// Finds a message by name, public or not; one that returns IEnumerator runs as a coroutine.
		internal void Call(string message, params object[] args)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// Unity runs collision messages declared without their parameter; here a method whose
			// parameter count differs from the arguments is skipped.
			if (method == null || method.GetParameters().Length != args.Length)
				return;
			if (method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
				StartCoroutine(routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		internal readonly List<Transform> children = new List<Transform>();
		Transform above;

		public Transform parent
		{
			get => above;
			set
			{
				above?.children.Remove(this);
				above = value;
				value?.children.Add(this);
			}
		}

		public Vector3 localEulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public void Rotate(Vector3 eulerAngles) => rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);

		public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		public void DetachChildren()
		{
			foreach (Transform child in children.ToList())
				child.parent = null;
		}
	}
}
