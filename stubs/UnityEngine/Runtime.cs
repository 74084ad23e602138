// Plain stand-in for the Unity engine (not Unity): time, input, the application, PlayerPrefs, rays
// against box colliders, and the device parts (audio, animation, Android plug-ins), which only record
// what was asked of them.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
		public static float realtimeSinceStartup;
	}

	public enum KeyCode
	{
		Escape,
		LeftArrow,
		RightArrow,
		Z,
	}

	/// <summary>What the player does in the coming frame, as the start sets it.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
		static bool mouseDown;
		public static Vector3 mousePosition;

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }

		/// <summary>The key goes down and comes up in the coming frame.</summary>
		public static void Press(KeyCode key)
		{
			down.Add(key);
			up.Add(key);
		}

		/// <summary>The key goes down (held from the coming frame on) or comes up.</summary>
		public static void Hold(KeyCode key, bool pressed)
		{
			if (pressed && held.Add(key)) down.Add(key);
			if (!pressed && held.Remove(key)) up.Add(key);
		}

		/// <summary>The left button is pressed at this screen point in the coming frame.</summary>
		public static void Click(float x, float y)
		{
			mousePosition = new Vector3(x, y, 0);
			mouseDown = true;
		}

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
			mouseDown = false;
		}
	}

	public enum RuntimePlatform
	{
		Android,
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static int loadedLevel;
		public static string loadedLevelName;
		public static string openedURL;
		public static bool quit;

		/// <summary>Loads at the end of the frame: every object of the old scene is gone, statics stay.</summary>
		public static void LoadLevel(string name)
		{
			Engine.LoadLevel(Engine.SceneIndex(name));
		}

		public static void LoadLevel(int index)
		{
			Engine.LoadLevel(index);
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
			Debug.Log("Open URL " + url);
		}

		public static void Quit()
		{
			quit = true;
			Debug.Log("Quit");
		}
	}

	/// <summary>Kept in one plain file of "key=value" lines, so a second start keeps them.</summary>
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.txt";
		static string loadedFrom;
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			if (loadedFrom == path) return values;
			loadedFrom = path;
			values = new Dictionary<string, int>();
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					int eq = line.LastIndexOf('=');
					if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
				}
			}
			return values;
		}

		public static int GetInt(string key)
		{
			int value;
			return Values().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values().Clear();
			Save();
		}

		static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> kv in values) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(path, lines);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			string line = message == null ? "Null" : message.ToString();
			Engine.log.Add(line);
			Console.WriteLine(line);
		}

		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			return Raycast(ray.origin, ray.direction, out hit, float.PositiveInfinity);
		}

		/// <summary>
		/// The nearest enabled BoxCollider of an active object along the ray: a box at its transform's
		/// position, its size times localScale. A box that holds the origin is not hit, as in Unity.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			Vector3 d = direction.normalized;
			foreach (GameObject o in Engine.objects)
			{
				BoxCollider box = o.GetComponent<BoxCollider>();
				if (box == null || !box.enabled || !o.activeInHierarchy) continue;
				Vector3 half = Vector3.Scale(box.size, o.transform.localScale) / 2;
				Vector3 min = o.transform.position - half, max = o.transform.position + half;
				float near = 0, far = distance;
				if (!Slab(origin.x, d.x, min.x, max.x, ref near, ref far)) continue;
				if (!Slab(origin.y, d.y, min.y, max.y, ref near, ref far)) continue;
				if (!Slab(origin.z, d.z, min.z, max.z, ref near, ref far)) continue;
				if (near <= 0 || (hit.collider != null && near >= hit.distance)) continue;
				hit.collider = box;
				hit.distance = near;
				hit.point = origin + d * near;
			}
			return hit.collider != null;
		}

		static bool Slab(float origin, float dir, float min, float max, ref float near, ref float far)
		{
			if (Math.Abs(dir) < 1e-6f) return origin >= min && origin <= max;
			float t1 = (min - origin) / dir, t2 = (max - origin) / dir;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				GameObject o = GameObject.FindWithTag("MainCamera");
				return o == null ? null : o.GetComponent<Camera>();
			}
		}

		/// <summary>A screen point (x, y) gives a ray from the camera's position plus (x, y, 0), along its forward.</summary>
		public Ray ScreenPointToRay(Vector3 point)
		{
			return new Ray(transform.position + new Vector3(point.x, point.y, 0), transform.forward);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	/// <summary>A contact the start hands in, naming the other object.</summary>
	public class Collision
	{
		public GameObject gameObject;

		public Collision(GameObject other)
		{
			gameObject = other;
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}
	}

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public readonly List<string> played = new List<string>();

		public AnimationState this[string clip]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(clip, out state)) states[clip] = state = new AnimationState();
				return state;
			}
		}

		public bool Play(string clip)
		{
			played.Add(clip);
			return true;
		}
	}

	public class Material : Object
	{
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
	}

	/// <summary>The Java side is a device part: calls are logged, and an object is handed back.</summary>
	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public void Call(string method, params object[] args)
		{
			Debug.Log("Java call " + className + "." + method + "()");
		}

		public T CallStatic<T>(string method, params object[] args) where T : class
		{
			Debug.Log("Java call " + className + "." + method + "()");
			return typeof(T) == typeof(AndroidJavaObject) ? new AndroidJavaObject(className) as T : null;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
