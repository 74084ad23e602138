/*
 * Main registers the four scene builders, then Session plays one scripted run from the main menu
 * through the showroom and level select into level 1. It acts through Player and, after each step,
 * reads UI texts and PlayerPrefs for Step to print.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: registers the scenes, loads the main menu and plays one short session to a win,
/// printing the game's own log and, after each step, the scene, the coins and what changed.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Session();
	}

	public static void Session()
	{
		Engine.Load("MainMenu");
		// Load builds the scene and runs Awake only; Start first runs in this frame.
		Engine.Frame();
		Step("Main menu", "coin text \"" + Text("coins") + "\"");
		Player.Tap("Play");
		// A load requested during Tap's frame happens at that frame's end, so this extra frame
		// runs the new scene's Start.
		Engine.Frame();
		Step("Play", "showroom, price \"" + Text("price") + "\"");
		Player.Key(KeyCode.RightArrow);
		Step("Right arrow", "model " + PlayerPrefs.GetInt("BusNo") + ", price \"" + Text("price") + "\"");
		Player.Tap("Buy");
		Step("Buy", "\"" + Text("message") + "\"");
		Player.Key(KeyCode.LeftArrow);
		Step("Left arrow", "model " + PlayerPrefs.GetInt("BusNo") + ", price \"" + Text("price") + "\"");
		Player.Tap("Next");
		Step("Next", "levels open: " + PlayerPrefs.GetInt("LevelOpen"));
		Player.Click("1");
		Engine.Frame();
		Step("Level 1", "level " + PlayerPrefs.GetInt("LevelNo"));
		Engine.Seconds(9);
		Step("Mission", "\"" + Text("mission text") + "\"");
		Player.Tap("Play");
		GameObject bus = GameObject.FindWithTag("PBus");
		Step("Play", "clock running: " + GamePlayUIController.isTime);
		Slider gear = bus.GetComponent<VehicleControl>().gearSlider;
		gear.value = 1;
		// Sixty frames at gear 1: with speed 10 the vehicle moves 10/60 per frame, 10 units
		// forward in all, unless its body is kinematic.
		Engine.Seconds(1);
		gear.value = 0;
		Step("Gear lever forward for a second", "ambulance at " + bus.transform.position);
		Player.Bump(bus, "parked car");
		Step("Bump a car", "health bar " + Engine.Find("health bar").transform.localScale.x);
		Player.Enter(bus, "front_collider");
		Engine.Seconds(3);
		Step("Front in the bay", "\"" + Text("reward") + "\", \"" + Text("total money") + "\", \"" + Text("time") + "\", levels open: " + PlayerPrefs.GetInt("LevelOpen"));
	}

	static string Text(string name)
	{
		GameObject o = Engine.Find(name);
		return o.GetComponent<Text>() != null ? o.GetComponent<Text>().text : o.GetComponent<TextMesh>().text;
	}

	static void Step(string step, string change)
	{
		Console.WriteLine("== " + step + ": scene " + Application.loadedLevelName + ", " + PlayerPrefs.GetInt("PocketMoney") + " coins; " + change);
	}
}
