/*
 * Drives the GamePlay scene through the shared GameTest helpers. Each test sets PlayerPrefs, loads
 * or plays a level, then feeds taps, keys, collisions and frames or seconds to the engine. It then
 * checks which objects are active, texts, prefs, time scale and positions. The helpers below read
 * the vehicle camera, the health bar's horizontal scale and a vehicle's gear slider, and test
 * whether a transform points at a target. Tests cover level setup, the mission intro, pause and
 * hint panels, the level clock, driving, damage, parking, levels with several vehicles, rewind,
 * camera and light buttons, and the scene's movers.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayTests : GameTest
{
	/// <summary>
	/// Found again on every read, so after another Load it returns whatever VehicleCamera the
	/// engine then holds.
	/// </summary>
	static VehicleCamera Camera
	{
		get { return Engine.Find<VehicleCamera>(); }
	}

	static float Bar
	{
		// The bar's x scale is the health value the tests compare against: 1 when full, 0.79 after
		// one car hit, 0.58 after a further barrier hit.
		get { return Go("health bar").transform.localScale.x; }
	}

	static Slider Gear(GameObject bus)
	{
		return bus.GetComponent<VehicleControl>().gearSlider;
	}

	/// <summary>
	/// True when the target lies within about 2.6 degrees of the forward axis, since a dot of two
	/// unit vectors above 0.999 means the cosine of the angle between them exceeds 0.999.
	/// </summary>
	static bool Faces(Transform t, GameObject target)
	{
		return Vector3.Dot(t.forward, (target.transform.position - t.position).normalized) > 0.999f;
	}

	[Fact]
	public void level_setup_sets_sky_weather_level_and_the_chosen_vehicle()
	{
		// BusNo 1 picks the model, so "ambulance 1" should be the only one of the three left
		// active.
		PlayerPrefs.SetInt("BusNo", 1);
		Load("GamePlay");
		Engine.Frame();
		// LevelNo was never set on the empty prefs, yet it reads 1 after loading, so the scene's
		// setup writes it.
		Assert.Equal(1, Pref("LevelNo"));
		// Load was called once, so the second "Loading scene GamePlay" line comes from the game
		// itself loading the scene again.
		Assert.Equal(2, Engine.log.Count(line => line == "Loading scene GamePlay"));
		Assert.Equal("day sky", RenderSettings.skybox.name);
		Assert.False(Go("Light").activeSelf || On("parking count") || On("rain"));
		// Among "level 1" to "level 5" only the one matching LevelNo is active; Where(On) keeps
		// the active names in order.
		Assert.Equal(new[] { "level 1" }, Enumerable.Range(1, 5).Select(i => "level " + i).Where(On));
		Assert.Equal(new[] { "ambulance 1" }, Enumerable.Range(0, 3).Select(i => "ambulance " + i).Where(On));
		Assert.Equal(Go("start 1").transform.position, Go("ambulance 1").transform.position);
		Assert.Equal(Go("ambulance 1").transform, Camera.target);
		// Loading again with LevelNo 4 expects the night setup: night skybox, rain, the parking
		// counter and a light, with the directional light off.
		PlayerPrefs.SetInt("LevelNo", 4);
		Load("GamePlay");
		Assert.Equal("night sky", RenderSettings.skybox.name);
		Assert.True(On("rain") && On("parking count") && Go("Light").activeSelf && !On("Directional Light"));
		Assert.True(On("level 4") && !On("level 1"));
		// Level 2 places the same vehicle at "start 2" in both position and rotation.
		PlayerPrefs.SetInt("LevelNo", 2);
		Load("GamePlay");
		Assert.Equal(Go("start 2").transform.position, Go("ambulance 1").transform.position);
		Assert.Equal(Go("start 2").transform.rotation, Go("ambulance 1").transform.rotation);
	}

	[Fact]
	public void mission_types_about_a_letter_each_tenth_of_a_second_until_play()
	{
		// The mission panel opens with timeScale 0, so the letters are typed against real time.
		PlayerPrefs.SetInt("LevelNo", 4);
		PlayerPrefs.SetInt("BusNo", 2);
		Load("GamePlay");
		Assert.True(On("mission") && !On("game controls") && !On("controls 2") && Time.timeScale == 0);
		Engine.Seconds(1);
		string mission = "Drive and park two ambulances on two different highlighted parking spots one by one";
		// A real-time wait ends on a frame boundary, after 6 or 7 frames as the float clock rounds.
		Assert.InRange(Text("mission text").Length, 60 / 7, 10);
		Assert.StartsWith(Text("mission text"), mission);
		Engine.Seconds(9);
		Assert.Equal(mission, Text("mission text"));
		// The GameController's source has played one sound per letter plus one more.
		Assert.Equal(mission.Length + 1, Go("GameController").GetComponent<AudioSource>().played.Count);
		Assert.False(GamePlayUIController.isTime);
		// Play hides the mission, shows the controls, sets isTime and puts timeScale back to 1.
		Player.Tap("Play");
		Assert.True(!On("mission") && !On("mission text") && On("controls 2") && On("game controls") && GamePlayUIController.isTime);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void pause_resume_restart_and_main_menu()
	{
		GameObject bus = Play(4);
		Player.Tap("Pause");
		Assert.True(On("pause") && !On("game controls") && Time.timeScale == 0);
		Player.Tap("Resume");
		Assert.True(!On("pause") && On("game controls") && Time.timeScale == 1);
		// The bump and a finished parking lower health and raise the parking count before Restart,
		// so the checks after it show both were reset.
		Player.Bump(bus, "parked car");
		Park(bus);
		Player.Key(KeyCode.Escape);
		Assert.True(On("pause"));
		GameObject old = Go("pause");
		// Points are set by hand so that their reset to 0 can be seen.
		ParkingInside.points = 300;
		Player.Tap("Restart");
		Engine.Frame();
		// A different pause object shows that Restart reloaded the scene instead of only hiding
		// the panel.
		Assert.NotSame(old, Go("pause"));
		Assert.True(On("mission") && ParkingInside.points == 0 && Pref("LevelNo") == 4);
		Assert.Equal(1, Detection3.health1);
		Assert.Equal("0/2", Text("parking count"));
		Player.Tap("Play");
		Player.Key(KeyCode.Escape);
		Player.Tap("Main menu");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void next_level_goes_to_the_next_level()
	{
		// Level 1 needs one parking to win; Next level then raises LevelNo from 1 to 2 and the
		// reload opens on the mission panel.
		Park(Play(1));
		Player.Tap("Next level");
		Engine.Frame();
		Assert.Equal(2, Pref("LevelNo"));
		Assert.True(On("level 2") && On("mission"));
	}

	[Fact]
	public void a_hint_freezes_time_until_ok()
	{
		Play(1);
		// ShowInsText is called directly. It opens the hint panel and freezes time as the pause
		// panel does.
		Engine.Find<GamePlayUIController>().ShowInsText("Mind the gate");
		Assert.True(On("hint") && !On("game controls") && Time.timeScale == 0);
		Assert.Equal("Mind the gate", Text("hint text"));
		Player.Tap("OK");
		Assert.True(!On("hint") && On("game controls") && Time.timeScale == 1);
		// OK also clears the hint text.
		Assert.Equal("", Text("hint text"));
	}

	[Fact]
	public void clock_runs_from_play_and_stops_when_the_level_fails()
	{
		// The clock starts at Play. Two seconds of driving plus the half second before the fail
		// panel give 2.5 s, and the range allows for frame steps.
		GameObject bus = Play(1);
		Engine.Seconds(2);
		Player.Bump(bus, "ground");
		Engine.Seconds(0.5f);
		Assert.True(On("fail") && Time.timeScale == 0);
		// The fail shows the end-of-gameplay interstitial.
		Assert.Equal(MoPubAds._interstitialOnGpEndId, MoPubAds.lastShown);
		float taken = TimeController.timeToCompleteLevel;
		Assert.InRange(taken, 2.5f, 2.6f);
		// timeScale is forced back to 1 so the frozen value shows that the fail itself stopped the
		// clock.
		Time.timeScale = 1;
		Engine.Seconds(1);
		Assert.Equal(taken, TimeController.timeToCompleteLevel);
		// The shown time is in whole seconds, so a run of 2.5 to 2.6 s reads as 3.
		Assert.Equal("Time =3 s", Text("time"));
	}

	[Fact]
	public void clock_waits_for_play()
	{
		PlayerPrefs.SetInt("LevelNo", 1);
		Load("GamePlay");
		Engine.Seconds(2);
		// Without a tap on Play the clock stays at 0 after two seconds.
		Assert.Equal(0, TimeController.timeToCompleteLevel);
	}

	[Fact]
	public void gear_lever_drives_and_arrows_turn_until_the_body_is_kinematic()
	{
		GameObject bus = Play(1);
		// Gear value 1 drives forward 10 units along z in one second.
		Gear(bus).value = 1;
		Engine.Seconds(1);
		Assert.Equal(10, bus.transform.position.z, 2);
		// One second on the right arrow turns the heading 45 degrees, so forward.x reaches 0.707,
		// the sine of 45 degrees.
		Input.Hold(KeyCode.RightArrow, true);
		Engine.Seconds(1);
		Input.Hold(KeyCode.RightArrow, false);
		Assert.Equal(0.707f, bus.transform.forward.x, 2);
		Vector3 turned = bus.transform.position;
		// Gear -1 reverses at the same speed: the movement measured along the new forward axis is
		// -10.
		Gear(bus).value = -1;
		Engine.Seconds(1);
		Assert.Equal(-10, Vector3.Dot(bus.transform.position - turned, bus.transform.forward), 2);
		// The parking trigger makes the body kinematic, so a further second with gear -1 leaves
		// the position unchanged.
		Player.Enter(bus, "Ambulance_parking");
		Vector3 parked = bus.transform.position;
		Engine.Seconds(1);
		Assert.Equal(parked, bus.transform.position);
	}

	[Fact]
	public void car_and_barrier_hits_cost_coins_and_health()
	{
		GameObject bus = Play(1);
		// A car hit costs 10 coins and a barrier 7, and end_levelMoney keeps the level's running
		// loss, -10 and then -17.
		Coins = 100;
		Player.Bump(bus, "parked car");
		Assert.Equal(90, Coins);
		Assert.Equal(-10, Pref("end_levelMoney"));
		// Both kinds of hit cut the bar by 0.21: 1 to 0.79, then 0.79 to 0.58.
		Assert.Equal(0.79f, Bar, 3);
		Animation minus = Go("minus 10").GetComponent<Animation>();
		// The popup plays its Minus clip at a quarter of normal speed.
		Assert.True(On("minus 10") && minus.played.Contains("Minus") && minus["Minus"].speed == 0.25f);
		Player.Bump(bus, "barrier");
		Assert.Equal(83, Coins);
		Assert.Equal(-17, Pref("end_levelMoney"));
		Assert.Equal(0.58f, Bar, 3);
		Assert.True(On("minus 7"));
		Engine.Seconds(1);
		// Two hits leave the level running.
		Assert.False(On("fail"));
	}

	[Fact]
	public void the_fifth_hit_or_the_ground_fails_the_level_half_a_second_later()
	{
		GameObject bus = Play(1);
		// Four car hits at 0.21 each leave 0.16 on the bar, and the fifth hit hides it.
		for (int hit = 0; hit < 4; hit++) Player.Bump(bus, "parked car");
		Assert.True(On("health bar"));
		Player.Bump(bus, "barrier");
		Assert.False(On("health bar"));
		// The fail panel appears between 0.4 and 0.6 s after the last hit.
		Engine.Seconds(0.4f);
		Assert.False(On("fail"));
		Engine.Seconds(0.2f);
		Assert.True(On("fail") && bus.GetComponent<Rigidbody>().isKinematic);
		// On a fresh Play, touching the ground mutes the camera's audio at once, and the panel
		// follows after 0.5 s.
		bus = Play(1);
		Player.Bump(bus, "ground");
		Assert.False(Go("Main Camera").GetComponent<AudioSource>().enabled);
		Engine.Seconds(0.5f);
		Assert.True(On("fail"));
	}

	[Fact]
	public void parking_trigger_snaps_the_vehicle_and_the_destination_button_turns_the_camera()
	{
		GameObject bus = Play(1);
		// The parking trigger snaps the vehicle to the x and z of "parking ref" at height 0 with
		// its rotation, freezes the body and hides the destination object.
		Player.Enter(bus, "Ambulance_parking");
		Transform reference = Go("parking ref").transform;
		Assert.Equal(new Vector3(reference.position.x, 0, reference.position.z), bus.transform.position);
		Assert.Equal(reference.rotation, bus.transform.rotation);
		Assert.True(bus.GetComponent<Rigidbody>().isKinematic && !On("destination"));
		Player.Enter(bus, "parking arrow");
		Assert.True(On("parking hint arrow"));
		// The Destination button shows "destination main", hides itself and makes that object the
		// camera target.
		Player.Tap("Destination");
		Assert.True(On("destination main") && !On("Destination"));
		Assert.Equal(Go("destination main").transform, Camera.target);
	}

	[Fact]
	public void the_bay_fills_while_the_front_is_in_it_and_empties_when_it_leaves()
	{
		GameObject bus = Play(1);
		Image bar = Go("parking bar").GetComponent<Image>();
		// While the front collider stays in the bay the bar fills by 0.01 a frame, so 9 frames
		// give 0.09.
		Player.Enter(bus, "front_collider");
		Engine.Frames(9);
		Assert.Equal(0.09f, bar.fillAmount, 3);
		// Leaving drops the fill straight back to 0.
		Player.Leave(bus, "front_collider");
		Assert.Equal(0, bar.fillAmount);
		Player.Enter(bus, "front_collider");
		// At 0.01 a frame the bar is full after 100 frames, so after 112 the spot is red, the
		// parked message shows and the body is frozen.
		Engine.Frames(112);
		Assert.True(On("red 0") && !On("yellow 0") && On("parked message") && bus.GetComponent<Rigidbody>().isKinematic);
		// The win panel follows half a second later, not on the frame the bar fills.
		Assert.False(On("win"));
		Engine.Seconds(0.5f);
		Assert.True(On("win"));
	}

	[Fact]
	public void replaying_an_earlier_level_pays_but_unlocks_nothing()
	{
		// With LevelOpen at 3, winning level 1 pays 60 coins from an empty purse, for a total of
		// 60, while LevelOpen stays 3.
		PlayerPrefs.SetInt("LevelOpen", 3);
		Park(Play(1));
		Assert.True(On("win") && Time.timeScale == 0);
		Assert.Equal(3, Pref("LevelOpen"));
		Assert.Equal("Reward =60 Coins", Text("reward"));
		Assert.Equal("Total Money =60 Coins", Text("total money"));
	}

	[Fact]
	public void level_4_parks_two_ambulances_one_by_one()
	{
		// Level 4 needs two parkings. The first shows "1/2" and the alert, turns spot 4 red, hides
		// the controls and HUD, and disables the first vehicle's control.
		GameObject bus = Play(4);
		Park(bus);
		Assert.Equal("1/2", Text("parking count"));
		Assert.True(On("alert") && On("red 4") && !On("yellow 4") && !On("controls 0") && !On("hud"));
		Assert.False(bus.GetComponent<VehicleControl>().enabled);
		// After 5 s "ambulance 4" takes over with its controls and becomes the camera target,
		// obstacles 4.1 give way to 4.2, and the target bay moves from the first to the last.
		Engine.Seconds(5);
		Assert.True(!On("alert") && On("hud") && On("ambulance 4") && On("controls 3") && On("gear arrow"));
		Assert.True(On("obstacles 4.2") && !On("obstacles 4.1") && On("last bay") && !On("first bay"));
		Assert.Equal(Go("ambulance 4").transform, Camera.target);
		Assert.False(On("win"));
		Park(Go("ambulance 4"));
		Assert.True(On("red 3") && On("win"));
		// parking_count reads 0 after the win.
		Assert.Equal(0, car_detection.parking_count);
	}

	[Fact]
	public void level_5_swaps_twice_and_wins_at_the_third_bay()
	{
		// Level 5 takes three parkings ("1/3", "2/3"), each but the last followed by a 5 s swap to
		// the next ambulance and obstacle set.
		Park(Play(5));
		Assert.Equal("1/3", Text("parking count"));
		Assert.True(On("red 5") && On("alert"));
		Engine.Seconds(5);
		Assert.True(On("ambulance 4") && On("obstacles 5.2") && !On("obstacles 5.1"));
		Park(Go("ambulance 4"));
		Assert.Equal("2/3", Text("parking count"));
		Assert.True(On("red 6") && On("alert 2") && !On("controls 3") && !On("win"));
		Engine.Seconds(5);
		Assert.True(On("ambulance 5") && On("obstacles 5.3") && On("controls 4"));
		// The second swap also hides parts 9 and 10 of "ambulance 4".
		Assert.False(On("ambulance 4 part 9") || On("ambulance 4 part 10"));
		Assert.Equal(Go("ambulance 5").transform, Camera.target);
		Park(Go("ambulance 5"));
		Assert.True(On("red 7") && On("win"));
		// After winning level 5, Next level opens level selection instead of another level.
		Player.Tap("Next level");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void rewind_steps_back_over_the_last_10_seconds_then_pauses()
	{
		// Six seconds at 10 units a second, a car hit, six more seconds and a ground fail leave
		// 12.5 s of history, of which the rewind covers the last 10.
		GameObject bus = Play(1);
		Gear(bus).value = 1;
		Engine.Seconds(6);
		Player.Bump(bus, "parked car");
		Engine.Seconds(6);
		Player.Bump(bus, "ground");
		Engine.Seconds(0.5f);
		float failedAt = bus.transform.position.z;
		// Rewind raises no errors, swaps the fail panel for the rewind overlay, starts the camera
		// shake and sets the gear to 0.
		Player.Tap("Rewind");
		Assert.Empty(Engine.errors);
		Assert.True(!On("fail") && On("rewind") && Go("Main Camera").GetComponent<CameraShake>().enabled);
		Assert.Equal(0, Gear(bus).value);
		// One frame later the vehicle is already behind the fail point, and the camera no longer
		// looks straight at it.
		Engine.Frame();
		Assert.True(bus.transform.position.z < failedAt);
		Transform cam = Go("Main Camera").transform;
		Assert.NotEqual(Quaternion.LookRotation(bus.transform.position - cam.position, Vector3.up), cam.rotation);
		// Ten seconds back at 10 units a second leave the vehicle 100 units behind the fail point.
		// The bar is full again because the car hit at 6 s falls inside the rewound span.
		Engine.Seconds(11);
		Assert.Equal(failedAt - 100, bus.transform.position.z, 0);
		Assert.Equal(1, Bar);
		// Rewind ends in the pause panel with time frozen and shake and tween off, the health bar
		// script on, and the rewind button and icon hidden.
		Assert.True(On("pause") && !On("rewind") && Time.timeScale == 0);
		Assert.False(Go("Main Camera").GetComponent<CameraShake>().enabled || Go("Main Camera").GetComponent<iTween>().enabled);
		Assert.True(Go("health bar").GetComponent<health_bar>().enabled);
		Assert.False(Go("Rewind").activeSelf || Go("rewind icon").activeSelf);
	}

	[Fact]
	public void a_rewind_within_the_first_10_seconds_goes_back_to_the_start()
	{
		// The fail comes after 3.5 s, less than 10, so rewinding stops at the start marker and the
		// pause appears between 3 and 4 s later.
		GameObject bus = Play(1);
		Gear(bus).value = 1;
		Engine.Seconds(3);
		Player.Bump(bus, "ground");
		Engine.Seconds(0.5f);
		Player.Tap("Rewind");
		Engine.Seconds(3);
		Assert.False(On("pause"));
		Engine.Seconds(1);
		Assert.True(On("pause"));
		Assert.Equal(Go("start 1").transform.position, bus.transform.position);
	}

	[Fact]
	public void camera_buttons_cycle_the_views_and_the_inside_view()
	{
		// Play(1, 2) uses model 2. Each Camera tap moves to the next offset in views, in the order
		// 1, 2, 3, 0, measured from the vehicle one frame later.
		GameObject bus = Play(1, 2);
		Assert.Equal(bus.transform, Camera.target);
		int[] views = { 1, 2, 3, 0 };
		foreach (int view in views)
		{
			Player.Tap("Camera");
			Engine.Frame();
			Assert.Equal(bus.transform.position + Camera.views[view], Camera.transform.position);
		}
		// The tap after view 0 opens the inside view, the next closes it, and the one after that
		// is back at view 1.
		Player.Tap("Camera");
		Assert.True(On("inside view 2"));
		Player.Tap("Camera");
		Assert.False(On("inside view 2"));
		Player.Tap("Camera");
		Engine.Frame();
		Assert.Equal(bus.transform.position + Camera.views[1], Camera.transform.position);
		// Inside view switches both inside objects together.
		Player.Tap("Inside view");
		Assert.True(On("inside view 2") && On("inner view"));
		Player.Tap("Inside view");
		Assert.False(On("inside view 2") || On("inner view"));
		// "controls 3" and "controls 4" are switched on by hand before tapping Camera 2 and Camera
		// 3, and each button aims view 1 at its own ambulance.
		Go("controls 3").SetActive(true);
		Player.Tap("Camera 2");
		Engine.Frame();
		Assert.Equal(Go("ambulance 4").transform.position + Camera.views[1], Camera.transform.position);
		Go("controls 4").SetActive(true);
		Player.Tap("Camera 3");
		Engine.Frame();
		Assert.Equal(Go("ambulance 5").transform.position + Camera.views[1], Camera.transform.position);
	}

	[Fact]
	public void light_buttons_toggle_the_vehicle_light_and_the_street_light()
	{
		GameObject bus = Play(4, 1);
		// The vehicle light is taken as the vehicle's first child, and each tap of either button
		// flips its light.
		GameObject light = bus.transform.GetChild(0).gameObject;
		Player.Tap("Light");
		Assert.True(light.activeSelf);
		Player.Tap("Light");
		Assert.False(light.activeSelf);
		Player.Tap("Street light");
		Assert.True(Go("street light").activeSelf);
		Player.Tap("Street light");
		Assert.False(Go("street light").activeSelf);
	}

	[Fact]
	public void arrows_face_their_targets_and_the_movers_move()
	{
		GameObject bus = Play(2);
		Engine.Frame();
		// Children 3 and 4 of the level 2 vehicle are pointers: the first sits 7.5 above the
		// vehicle facing "yellow 4", the second faces "yellow 1".
		Transform arrow = bus.transform.GetChild(3), pod = bus.transform.GetChild(4);
		Assert.Equal(bus.transform.position + new Vector3(0, 7.5f, 0), arrow.position);
		Assert.True(Faces(arrow, Go("yellow 4")) && Faces(pod, Go("yellow 1")));
		Player.Enter(bus, "parking arrow");
		Assert.True(Faces(Go("parking hint arrow").transform, Go("parking ref")));
		// The civilian closes 1.8 units on the crossing in one second.
		float far = Vector3.Distance(Go("civilian").transform.position, Go("crossing").transform.position);
		Engine.Seconds(1);
		Assert.Equal(far - 1.8f, Vector3.Distance(Go("civilian").transform.position, Go("crossing").transform.position), 2);
		// With its script on, the health bar turns a scale of -0.05 into 0.21 within one frame.
		Go("health bar").GetComponent<health_bar>().enabled = true;
		Go("health bar").transform.localScale = new Vector3(-0.05f, 1, 1);
		Engine.Frame();
		Assert.Equal(0.21f, Bar);
		Transform cam = Go("Main Camera").transform;
		Quaternion rest = cam.rotation;
		// The shake changes the rotation while enabled, and half a second after it is disabled the
		// rotation is back at rest.
		cam.GetComponent<CameraShake>().enabled = true;
		Engine.Frames(2);
		Assert.NotEqual(rest, cam.rotation);
		cam.GetComponent<CameraShake>().enabled = false;
		Engine.Seconds(0.5f);
		Assert.Equal(rest, cam.rotation);
		// On level 5 after one parking, part 3 of "ambulance 0" points at "yellow 5".
		Park(Play(5));
		Assert.True(Faces(Go("ambulance 0 part 3").transform, Go("yellow 5")));
	}

	[Fact]
	public void front_sensor_makes_a_detect_trigger_solid_and_the_back_one_hides_it()
	{
		Play(1);
		// The front sensor turns the "detect" trigger into a solid collider and plays the obstacle
		// alert at quarter speed. The back sensor then deactivates "detect".
		Player.Enter(Go("front"), "detect");
		Assert.False(Go("detect").GetComponent<Collider>().isTrigger);
		Assert.True(On("obstacle alert") && Go("obstacle alert").GetComponent<Animation>()["Minus"].speed == 0.25f);
		Player.Enter(Go("back"), "detect");
		Assert.False(Go("detect").activeSelf);
	}
}
