using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps state in statics and PlayerPrefs: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with empty PlayerPrefs in a file of its own and time running.</summary>
public abstract class GameTest
{
	protected GameTest()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt");
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Engine.errors.Clear();
	}

	/// <summary>Builds the objects of a test as one scene, wired before they wake.</summary>
	protected static void Scene(Action build)
	{
		Engine.AddScene("Test", build);
		Engine.Load("Test");
	}

	protected static T Add<T>(string name, Transform parent = null) where T : Component, new()
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		return o.AddComponent<T>();
	}
}
