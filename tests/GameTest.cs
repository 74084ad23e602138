using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps state in statics and PlayerPrefs: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh start of the game would: empty PlayerPrefs in a file of its own, the
/// game's statics at their first values, time running, no ad shown.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt");
		PlayerPrefs.DeleteAll();
		foreach (Type type in typeof(mainmenu).Assembly.GetTypes())
		{
			if (type.Namespace != null || !type.IsSubclassOf(typeof(MonoBehaviour))) continue;
			foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			}
		}
		Detection3.health1 = 1;
		MoPubAds.bannerCreated = MoPubAds.bannerShown = false;
		MoPubAds.lastShown = Application.openedURL = null;
		Application.quit = false;
		Time.timeScale = 1;
		Time.realtimeSinceStartup = 0;
		Engine.errors.Clear();
		Engine.log.Clear();
		Scenes.Register();
	}

	protected static void Load(string scene)
	{
		Engine.Load(scene);
		Engine.Frame();
	}

	/// <summary>Starts a level with a model, taps Play and hands back the player's vehicle.</summary>
	protected static GameObject Play(int level, int bus = 0)
	{
		PlayerPrefs.SetInt("LevelNo", level);
		PlayerPrefs.SetInt("BusNo", bus);
		Load("GamePlay");
		Player.Tap("Play");
		return GameObject.FindWithTag("PBus");
	}

	/// <summary>The vehicle's front stays in the bay until the bar fills and the win (or swap) follows.</summary>
	protected static void Park(GameObject vehicle)
	{
		Player.Enter(vehicle, "front_collider");
		Engine.Seconds(2.5f);
	}

	protected static GameObject Go(string name)
	{
		return Engine.Find(name);
	}

	protected static bool On(string name)
	{
		return Go(name).activeInHierarchy;
	}

	protected static string Text(string name)
	{
		Text text = Go(name).GetComponent<Text>();
		return text != null ? text.text : Go(name).GetComponent<TextMesh>().text;
	}

	protected static int Pref(string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	protected static int Coins
	{
		get { return PlayerPrefs.GetInt("PocketMoney"); }
		set { PlayerPrefs.SetInt("PocketMoney", value); }
	}

	/// <summary>Builds the objects of a test as one scene, wired before they wake.</summary>
	protected static void Scene(Action build)
	{
		Engine.AddScene("Test", build);
		Engine.Load("Test");
	}

	protected static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		return o.AddComponent<T>();
	}
}
