// Plain stand-in for the Unity engine (not Unity): the scene's objects, the script life cycle,
// coroutines, messages and scene loading, with only what the game's scripts and the start use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host loop: the start registers the scenes in build order, loads the first one and runs
	/// frames. Every object of the loaded scene is listed here in creation order.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> log = new List<string>();
		public static readonly List<Exception> errors = new List<Exception>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static bool loading;
		static int pending = -1;
		internal static double time;
		static int frameCount;

		/// <summary>Adds a scene in build order; a scene of the same name is replaced.</summary>
		public static void AddScene(string name, Action build)
		{
			int index = SceneIndex(name);
			if (index >= 0) scenes[index] = new KeyValuePair<string, Action>(name, build);
			else scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		public static void Load(string name)
		{
			Application.LoadLevel(name);
			LoadPending();
		}

		/// <summary>One frame of 1/60 s: Start, Update, coroutines, LateUpdate, then a pending load.</summary>
		public static void Frame()
		{
			frameCount++;
			// Every frame lasts 1/60 s of game time scaled by Time.timeScale, where Unity measures
			// real frame time; no FixedUpdate or physics step runs, unlike Unity.
			Time.deltaTime = Time.timeScale / 60f;
			time += Time.deltaTime;
			Time.realtimeSinceStartup += 1 / 60f;
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (Runs(b) && !b.started)
				{
					b.started = true;
					Call(b, "Start", null, false);
				}
			}
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (Runs(b) && b.started) Call(b, "Update", null, false);
			}
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!c.done && c.frame < frameCount && time >= c.wakeAt - 1e-6) Step(c);
			}
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (Runs(b) && b.started) Call(b, "LateUpdate", null, false);
			}
			Input.EndFrame();
			LoadPending();
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) Frame();
		}

		/// <summary>Runs frames for the given seconds of unscaled time.</summary>
		public static void Seconds(float seconds)
		{
			Frames((int)Math.Ceiling(seconds * 60 - 1e-3));
		}

		public static GameObject Find(string name)
		{
			return objects.Find(o => o.name == name);
		}

		public static T Find<T>() where T : Component
		{
			foreach (GameObject o in objects)
			{
				T c = o.GetComponent<T>();
				if (c != null) return c;
			}
			return null;
		}

		static bool Runs(MonoBehaviour b)
		{
			return b.enabled && b.gameObject.activeInHierarchy && b.gameObject.alive;
		}

		internal static void LoadLevel(int index)
		{
			pending = index;
		}

		internal static int SceneIndex(string name)
		{
			return scenes.FindIndex(s => s.Key == name);
		}

		static void LoadPending()
		{
			if (pending < 0) return;
			int index = pending;
			pending = -1;
			foreach (GameObject o in objects) o.alive = false;
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Key;
			Debug.Log("Loading scene " + scenes[index].Key);
			loading = true;
			try
			{
				scenes[index].Value();
			}
			finally
			{
				loading = false;
			}
			foreach (MonoBehaviour b in behaviours.ToArray()) Wake(b);
		}

		internal static void Added(GameObject o)
		{
			objects.Add(o);
		}

		internal static void Added(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null) return;
			behaviours.Add(b);
			if (!loading) Wake(b);
		}

		static void Wake(MonoBehaviour b)
		{
			if (b.awoken || !b.gameObject.activeInHierarchy) return;
			b.awoken = true;
			Call(b, "Awake", null, false);
		}

		/// <summary>An object became active: its scripts and its children's wake if they never did.</summary>
		internal static void Activated(GameObject o)
		{
			if (loading) return;
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (Below(b.gameObject, o)) Wake(b);
			}
		}

		/// <summary>An object became inactive: the coroutines of its scripts and its children's stop.</summary>
		internal static void Deactivated(GameObject o)
		{
			coroutines.RemoveAll(c => Below(c.owner.gameObject, o));
		}

		static bool Below(GameObject o, GameObject root)
		{
			for (Transform t = o.transform; t != null; t = t.parent)
			{
				if (t.gameObject == root) return true;
			}
			return false;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			coroutines.RemoveAll(c => c.owner == owner);
		}

		static void Step(Coroutine c)
		{
			bool more;
			try
			{
				more = c.routine.MoveNext();
			}
			catch (Exception e)
			{
				Report(e);
				more = false;
			}
			c.frame = frameCount;
			if (!more)
			{
				c.done = true;
				coroutines.Remove(c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.wakeAt = wait != null ? time + wait.seconds : 0;
		}

		/// <summary>
		/// Calls a script's method by name, public or not, as Unity does for its messages. Returns
		/// whether the script had it.
		/// </summary>
		internal static bool Call(object target, string method, object arg, bool hasArg)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != method) continue;
					int count = m.GetParameters().Length;
					if (count > 1 || (count == 1 && !hasArg)) continue;
					object result = Invoke(target, m, count == 1 ? new[] { arg } : null);
					IEnumerator routine = result as IEnumerator;
					if (routine != null) StartCoroutine((MonoBehaviour)target, routine);
					return true;
				}
			}
			return false;
		}

		internal static object Invoke(object target, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
				return null;
			}
		}

		/// <summary>A script's exception is logged and the frame goes on, as in Unity.</summary>
		static void Report(Exception e)
		{
			errors.Add(e);
			Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double wakeAt;
		internal int frame;
		internal bool done;
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Object
	{
		string _name;

		public virtual string name
		{
			get { return _name; }
			set { _name = value; }
		}

		public static implicit operator bool(Object o)
		{
			// Only a null reference tests false here. In Unity a destroyed object, such as one of
			// an unloaded scene, also tests false, while these keep testing true.
			return !ReferenceEquals(o, null);
		}

		public override string ToString()
		{
			// Returns only the name; Unity's ToString adds the type in parentheses.
			return name;
		}
	}

	public sealed class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		internal bool alive = true;
		bool _active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.Added(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return _active; }
		}

		public bool activeInHierarchy
		{
			get { return _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>Unity 4's old name for SetActive and activeSelf.</summary>
		public bool active
		{
			get { return _active; }
			set { SetActive(value); }
		}

		public void SetActive(bool value)
		{
			if (value == _active) return;
			bool was = activeInHierarchy;
			_active = value;
			if (was && !value) Engine.Deactivated(this);
			if (!was && activeInHierarchy) Engine.Activated(this);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				T t = c as T;
				if (t != null) return t;
			}
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			T own = GetComponent<T>();
			if (own != null) return own;
			// Searches inactive children too; Unity's GetComponentInChildren without arguments
			// returns only components on active objects.
			for (int i = 0; i < transform.childCount; i++)
			{
				T found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		/// <summary>Calls the named method on every script of this object, with or without the argument.</summary>
		public void SendMessage(string method)
		{
			Send(method, null, false);
		}

		public void SendMessage(string method, object value)
		{
			Send(method, value, true);
		}

		public void SendMessageUpwards(string method)
		{
			for (Transform t = transform; t != null; t = t.parent) t.gameObject.Send(method, null, false);
		}

		/// <summary>
		/// A message that no script takes is dropped silently, while Unity's SendMessage by default
		/// logs an error when there is no receiver.
		/// </summary>
		void Send(string method, object value, bool hasArg)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour) Engine.Call(c, method, value, hasArg);
			}
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.objects.Find(o => o.alive && o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return gameObject.GetComponentInChildren<T>();
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		public Collider collider
		{
			get { return GetComponent<Collider>(); }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			if (!Engine.Call(this, methodName, null, false)) Debug.Log("Coroutine '" + methodName + "' couldn't be started!");
			// Always returns null, where Unity returns the started Coroutine.
			return null;
		}

		public void StopAllCoroutines()
		{
			Engine.StopCoroutines(this);
		}
	}
}
