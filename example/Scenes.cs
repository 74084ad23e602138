/*
 * Builds the objects of the four scenes that Register hands to Engine.AddScene; each builder runs
 * while a scene loads, after the old scene's objects are dropped. A few helpers do the work: New
 * makes a named object that may be parented and may start inactive, Add puts a component on a
 * fresh object, Button wires a click handler, Box places a clickable collider, and Child picks a
 * child by index. Inspector references are plain field assignments. The order of creation
 * therefore decides both the child indices and which object Engine.Find returns first for a shared
 * name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The four scenes of the build, in build order. Each builder creates the objects with the game's
/// components, tags, children and wired fields, as the scene's inspector would; buttons get their
/// click handlers. Art (materials, clips) is blank placeholders.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The position in this list is the build index that LoadPending looks up: MainMenu 0,
	/// VehicleSelection 1, LevelSelection 2, GamePlay 3. Registering a name again replaces its
	/// builder at the same index.
	/// </summary>
	public static void Register()
	{
		Engine.AddScene("MainMenu", MainMenu);
		Engine.AddScene("VehicleSelection", VehicleSelection);
		Engine.AddScene("LevelSelection", LevelSelection);
		Engine.AddScene("GamePlay", GamePlay);
	}

	static void MainMenu()
	{
		// The turntable model gets four wheel children, each with a tyrerotate, and becomes the
		// target of the camera's livemenuscript.
		GameObject showroom = New("showroom ambulance");
		showroom.AddComponent<BusRotator>();
		for (int i = 0; i < 4; i++) Add<tyrerotate>("wheel " + i, showroom);
		GameObject cam = MainCamera(new Vector3(0, 2, -8));
		livemenuscript orbit = cam.AddComponent<livemenuscript>();
		orbit.target = showroom;
		orbit.translateX = 0.05f;
		orbit.y = 1;

		// The canvas object carries the mainmenu script, and every panel and button below is its
		// child. The panels start inactive, so scripts under them are skipped by the Awake pass at
		// load and wake only when first shown.
		mainmenu menu = Add<mainmenu>("Canvas");
		GameObject c = menu.gameObject;
		menu.btnPressed = Blank<AudioClip>("button");
		menu.total_money = Add<Text>("coins", c);
		menu.play_btn = Button("Play", c, menu.OnBtnPlay);
		menu.more_apps = Button("More apps", c, menu.OnBtnMoreApps);
		menu.feedback = Button("Feedback", c, menu.OnBtnFeedBack);
		// Remove ads and Buy coins are wired to handlers but kept in no field.
		Button("Remove ads", c, menu.remove_adds);
		Button("Buy coins", c, menu.buy_coin_btn);
		menu.exitPanel = New("exit panel", c, false);
		Button("Yes", menu.exitPanel, menu.OnBtnYes);
		Button("No", menu.exitPanel, menu.OnBtnNo);
		menu.remove_adds_panel = New("remove ads panel", c, false);
		Button("Remove ads yes", menu.remove_adds_panel, menu.OnYesPress);
		menu.total_money_diag = New("total money dialog", c, false);
		// The coins dialog has its own buy-coins button on the same buy_coin_btn handler as the
		// canvas button, and a remove-ads button kept as remove_add_btn.
		Button("Dialog buy coins", menu.total_money_diag, menu.buy_coin_btn);
		menu.remove_add_btn = Button("Remove ads for 2000", menu.total_money_diag, menu.addremove_ftn);
		Button("Dialog back", menu.total_money_diag, menu.back);
		New("purchase done", menu.total_money_diag, false);
		menu.buy_coinDiag = New("buy coins dialog", c, false);
		Button("Buy coins back", menu.buy_coinDiag, menu.back2);
		menu.complete_RemoveAdds = New("ads removed panel", c, false);
		Button("Ads removed ok", menu.complete_RemoveAdds, menu.exit_ftn);
	}

	static void VehicleSelection()
	{
		MainCamera(new Vector3(0, 2, -8));
		// The shop script sits on its own root object. The three models share the origin, and the
		// spot stands 5 units ahead on z.
		VehicleSelection shop = Add<VehicleSelection>("VehicleSelection");
		GameObject c = New("Canvas");
		shop.GOList = new[] { New("ambulance 0"), New("ambulance 1"), New("ambulance 2") };
		shop.GOLocationSpot = New("spot").transform;
		shop.GOLocationSpot.position = new Vector3(0, 0, 5);
		shop.pricetruck = Add<Text>("price", c);
		shop.BuyMsg = Add<Text>("message", c);
		shop.money = Add<Text>("money", c);
		shop.bar = Add<Image>("rating", c);
		// Buy and Next are kept in fields; Right and Left call ShowNext and ShowPrevious directly.
		// Program's session uses the arrow keys rather than these buttons.
		shop.buy_btn = Button("Buy", c, shop.buy);
		shop.next_btn = Button("Next", c, shop.ButtonNext);
		Button("Back", c, shop.ButtonBack);
		Button("Right", c, shop.ShowNext);
		Button("Left", c, shop.ShowPrevious);
	}

	static void LevelSelection()
	{
		MainCamera(Vector3.zero);
		LevelSelection select = Add<LevelSelection>("LevelSelection");
		select.gameObject.AddComponent<AudioSource>();
		select.bsound = Blank<AudioClip>("button");
		select.levels = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// Level boxes "1" to "5" sit at x = 2i - 4, that is -4, -2, 0, 2 and 4, at height 2.
			// Player.Click passes that x and y as the screen point, so Click("1") clicks at (-4,
			// 2).
			select.levels[i] = Box((i + 1).ToString(), 2 * i - 4, 2, null);
			select.levels[i].GetComponent<BoxCollider>().enabled = false;
			select.levels[i].AddComponent<SpriteRenderer>();
		}
		// Back and unlock-all sit at the lower corners, (-6, -3) and (6, -3), at the depth of 10
		// that every Box gets.
		select.backBtn = Box("back", -6, -3, null);
		select.backBtn.AddComponent<TweenScale>();
		select.unlock_all_levelsbtn = Box("unlock all levels", 6, -3, null);
		select.unlock_panel = New("unlock panel", null, false);
		select.unlock_btn = Box("unlock", -2, -1, select.unlock_panel);
		select.BuyCoins_btn = Box("buy coins", 2, -1, select.unlock_panel);
		select.BuyCoins_panel = New("buy coins panel", null, false);
		select.buy_btns = new GameObject[3];
		// Three buy boxes named by 200i + 200, so "buy 200", "buy 400" and "buy 600", at x -2, 0
		// and 2, inside the hidden buy-coins panel.
		for (int i = 0; i < 3; i++) select.buy_btns[i] = Box("buy " + (200 * i + 200), 2 * i - 2, -5, select.BuyCoins_panel);
		select.loading = New("loading", null, false);
		// A 3D TextMesh rather than a UI Text; Program.Text reads either kind.
		select.total_coins = Add<TextMesh>("coins");
	}

	static void GamePlay()
	{
		// Two controller roots found by tag. GameController2 carries GamePlayController,
		// TimeController and an AudioSource; GameController carries GamePlayUIController,
		// SetAllForLevels and the UI's AudioSource.
		GameObject controller = New("GameController2");
		controller.tag = "GameController2";
		GamePlayController gpc = controller.AddComponent<GamePlayController>();
		TimeController clock = controller.AddComponent<TimeController>();
		controller.AddComponent<AudioSource>();
		GameObject ui = New("GameController");
		ui.tag = "GameController";
		GamePlayUIController gpui = ui.AddComponent<GamePlayUIController>();
		SetAllForLevels setAll = ui.AddComponent<SetAllForLevels>();
		gpui.audioSource = ui.AddComponent<AudioSource>();

		// Panels in the order the scripts index them.
		GameObject c = New("Canvas");
		GameObject panels = New("panels", c);
		// Created in this order, so pause is child 0, fail 1, win 2, crash 3, mission 4, hint 5
		// and rewind 9; all ten start hidden.
		foreach (string name in new[] { "pause", "fail", "win", "crash", "mission", "hint", "panel 6", "panel 7", "panel 8", "rewind" }) New(name, panels, false);
		GameObject pause = Child(panels, 0), fail = Child(panels, 1), win = Child(panels, 2), mission = Child(panels, 4), hint = Child(panels, 5);
		Button("Resume", pause, gpui.OnButtonResumeLevel);
		Button("Restart", pause, gpui.OnButtonRestartLevel);
		Button("Main menu", pause, gpui.OnButtonMainMenu);
		Button("Fail restart", fail, gpui.OnButtonRestartLevel);
		Button("Next level", win, gpui.OnButtonNextLevel);
		Button("Play", mission, gpui.OnButtonPlay);
		Button("OK", hint, gpui.OnBtnOk);
		gpui.missionText = Add<Text>("mission text", mission);
		gpui.insText = Add<Text>("hint text", hint);
		gpc.pointsText = Add<Text>("reward", win);
		// The reward text starts hidden even inside the win panel, while total money and time show
		// with the panel. The time text is the one TimeController.timerecorded11 fills.
		gpc.pointsText.gameObject.SetActive(false);
		gpc.Total_Money = Add<Text>("total money", win);
		clock.timeText = Add<Text>("time", win);

		// Four control sets with their gear levers, a fifth for the third ambulance of level 5.
		gpui.busControls = New("bus controls", c);
		gpui.gameControls = New("game controls", c, false);
		GameObject hud = New("hud", gpui.gameControls);
		GameObject[] controls = new GameObject[5];
		Slider[] gears = new Slider[5];
		for (int i = 0; i < 5; i++)
		{
			// Sets 0 to 3 go under bus controls, and set 4 under the hidden game controls. All
			// five start hidden, and each holds one Slider, "gear 0" to "gear 4", handed to the
			// vehicles below in that order.
			controls[i] = New("controls " + i, i < 4 ? gpui.busControls : gpui.gameControls, false);
			gears[i] = Add<Slider>("gear " + i, controls[i]);
		}
		gpui.lvlsImages = New("level images", c);
		// The hidden images are created in level order, so child i - 1 is level i's image.
		for (int i = 1; i <= 5; i++) New("level image " + i, gpui.lvlsImages, false);
		gpui.pointsText = Add<Text>("coins", c);
		gpui.gpc = gpc;
		gpui.tc = clock;
		gpui.scriptSetAll = setAll;
		gpui.allPanels = panels;
		gpui.clip = Blank<AudioClip>("typing");
		gpui.btnPress = Blank<AudioClip>("button");

		// Levels: eight yellow bays and their red twins, level 4's first and last bay, obstacle sets.
		GameObject levels = New("levels");
		for (int i = 1; i <= 5; i++) New("level " + i, levels);
		GameObject level4 = Child(levels, 3), level5 = Child(levels, 4);
		GameObject firstBay = New("first bay", level4), lastBay = New("last bay", level4, false);
		GameObject[] yellow = new GameObject[8], red = new GameObject[8];
		// bayLevel gives the level child that holds each bay: bay 0 level 1, bay 1 level 2, bay 2
		// level 3, bays 3 and 4 level 4, bays 5 to 7 level 5.
		int[] bayLevel = { 0, 1, 2, 3, 3, 4, 4, 4 };
		for (int i = 0; i < 8; i++)
		{
			// Bays 3 and 4 do not go straight under level 4: bay 3 goes under the hidden last bay
			// and bay 4 under the first bay, so showing the last bay is what shows bay 3.
			GameObject parent = i == 3 ? lastBay : i == 4 ? firstBay : Child(levels, bayLevel[i]);
			yellow[i] = New("yellow " + i, parent);
			red[i] = New("red " + i, parent, false);
			// Each red twin shares its yellow bay's spot at x = 10i - 30, z 50, so bay 0 is at -30
			// and bay 7 at 40; red starts hidden.
			yellow[i].transform.position = red[i].transform.position = new Vector3(10 * i - 30, 0, 50);
		}
		// In each obstacle group only the first set starts active.
		GameObject hardles1 = New("obstacles 4.1", level4), hardles2 = New("obstacles 4.2", level4, false);
		GameObject[] hardles5 = { New("obstacles 5.1", level5), New("obstacles 5.2", level5, false), New("obstacles 5.3", level5, false) };
		GameObject streetLight = New("street light", level4, false);
		// Four trigger boxes at (0, 0, 10) with no parent. Player.Enter finds "front_collider"
		// among them by name and sends its Collider to the vehicle.
		foreach (string name in new[] { "front_collider", "Ambulance_parking", "parking arrow", "detect" }) Box(name, 0, 0, null).GetComponent<BoxCollider>().isTrigger = true;
		New("ground").tag = "ground";
		// Player.Bump wraps "parked car" in a Collision; its tag "car" is set like those of the
		// ground and the barrier.
		New("parked car").tag = "car";
		New("barrier").tag = "barrier";

		gpc.allPanels = panels;
		gpc.levelObjects = levels;
		gpc.gpuiScript = gpui;
		gpc.failSound = Blank<AudioClip>("fail");
		gpc.winSound = Blank<AudioClip>("win");
		gpc.light = New("Directional Light");
		gpc.rainParticle = New("rain", null, false);
		gpc.day_skybox = Blank<Material>("day sky");
		gpc.night_Skybox = Blank<Material>("night sky");
		gpc.parking_count = Add<Text>("parking count", c);
		gpc.parking_count.gameObject.SetActive(false);

		// Shared by the vehicles: the bars, the minus and parked animations, alerts and markers.
		GameObject healthBar = New("health bar", c);
		// health_bar takes the bar's own Image and starts disabled, so Engine.Runs gives it no
		// Start or Update until something enables it.
		health_bar clamp = healthBar.AddComponent<health_bar>();
		clamp.bar = healthBar.AddComponent<Image>();
		clamp.enabled = false;
		GameObject progress = New("parking bar", c);
		// The parking bar starts empty, at fillAmount 0.
		progress.AddComponent<Image>().fillAmount = 0;
		GameObject minus10 = Animated("minus 10", c), minus7 = Animated("minus 7", c), parked = Animated("parked message", c);
		GameObject alert = New("alert", c, false), alert2 = New("alert 2", c, false), gearArrow = New("gear arrow", c, false);
		GameObject parkingRef = New("parking ref"), destination = New("destination"), destinationMain = New("destination main", null, false);
		// The parking reference stands at (4, 0, 40), turned 180 degrees to face -z, and the hint
		// arrow's target script points at it.
		parkingRef.transform.position = new Vector3(4, 0, 40);
		parkingRef.transform.rotation = Quaternion.Euler(0, 180, 0);
		GameObject hintArrow = New("parking hint arrow", null, false);
		hintArrow.AddComponent<target>().arrowTarget = parkingRef;
		GameObject civilian = New("civilian"), crossing = New("crossing");
		// The civilian's MoveToTarget gets the crossing, placed at (-10, 0, 20).
		civilian.AddComponent<MoveToTarget>().targetToMove = crossing.transform;
		crossing.transform.position = new Vector3(-10, 0, 20);
		GameObject obstacleAlert = Animated("obstacle alert", c);
		AudioClip failSound = Blank<AudioClip>("fail"), crash = Blank<AudioClip>("crash");

		GameObject start1 = New("start 1"), start2 = New("start 2");
		// Start 1 stays at the origin facing +z; start 2 stands at (20, 0, 0), turned -90 degrees
		// to face -x.
		start2.transform.position = new Vector3(20, 0, 0);
		start2.transform.rotation = Quaternion.Euler(0, -90, 0);
		GameObject[] buses = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// Ambulances 0 to 2 take gears 0 to 2 and are all tagged PBus. GameObject.FindWithTag
			// returns the first active one in creation order, which is ambulance 0 while it is
			// active.
			GameObject bus = Vehicle("ambulance " + i, gears[i], gearArrow, obstacleAlert);
			bus.tag = "PBus";
			buses[i] = bus;
			Detection3 d = bus.AddComponent<Detection3>();
			car_detection cd = bus.AddComponent<car_detection>();
			moveControl rewind = bus.AddComponent<moveControl>();
			d.failSound1 = failSound;
			d.crash = crash;
			// Child 3 is "ambulance i part 3", because Vehicle adds light, front and back first.
			// Detection3, FollowTarget and target_arrow all use this same arrow.
			d.arrow = Child(bus, 3);
			d.Parking_Ref = parkingRef;
			d.destination = destination;
			d.decrement = minus10;
			d.decrement2 = minus7;
			// Each vehicle gets its own reference object; every other reference here is shared by
			// the three.
			d.reference2 = New("reference " + i);
			d.MESSAGE3 = parked;
			d.civilian = civilian;
			d.health_bar = healthBar;
			d.destination_main = destinationMain;
			d.parkingArrow = hintArrow;
			cd.health = progress;
			cd.alert = alert;
			cd.alert2 = alert2;
			// car_detection gets all eight bays of both colours, indexed as built above.
			cd.red_parkings = red;
			cd.yellow_parkings = yellow;
			cd.hardles1 = hardles1;
			cd.hardles2 = hardles2;
			cd.hardles_level5 = hardles5;
			cd.canvas_controls = controls;
			cd.parking_last_level4 = lastBay;
			cd.parking = firstBay;
			rewind.health = d;
			rewind.timer = 10;
			rewind.failDialog = fail;
			// The crash dialog is panel child 3, "crash", and the fail dialog is the fail panel.
			rewind.crashDia = Child(panels, 3);
			rewind.health_bar = clamp;

			// Child 3, the hint arrow, floats above the vehicle and points to a bay.
			Child(bus, 3).AddComponent<FollowTarget>().target = bus.transform;
			target_arrow pointer = Child(bus, 3).AddComponent<target_arrow>();
			// The arrow points at yellow bay 4 (level 4's first bay) and bay 5 (level 5's first);
			// the pod on child 4 takes bays 0, 1, 2 and 4.
			pointer.arrowTarget = yellow[4];
			pointer.parking_level5 = yellow[5];
			TargetPod pod = Child(bus, 4).AddComponent<TargetPod>();
			pod.arrowTarget = yellow[0];
			pod.arrowmain = yellow[1];
			pod.first_Parking = yellow[2];
			pod.station = yellow[4];
		}
		// The second and third ambulances of levels 4 and 5: their bay contacts reach the parking
		// count through a car_detection that is switched off.
		GameObject ambulanceNew = Vehicle("ambulance 4", gears[3], gearArrow, obstacleAlert), ambulance2 = Vehicle("ambulance 5", gears[4], gearArrow, obstacleAlert);
		foreach (GameObject extra in new[] { ambulanceNew, ambulance2 })
		{
			extra.SetActive(false);
			// Both extras start hidden, so the Awake pass at load skips them. Their car_detection
			// is disabled, so Engine.Runs gives it no Start or Update, but Send calls scripts
			// without checking enabled, so messages still reach it.
			extra.AddComponent<car_detection>().enabled = false;
		}
		// A second loop is needed because the extras are built only after the first loop.
		foreach (GameObject bus in buses)
		{
			car_detection cd = bus.GetComponent<car_detection>();
			cd.ambulance_new = ambulanceNew;
			cd.ambulance2 = ambulance2;
		}
		// SetAllForLevels gets the three main vehicles and start 1 as their start.
		setAll.allBuses = buses;
		setAll.StartPosBus = start1.transform;
		setAll.gpuicScript = gpui;

		// The follow camera with its four views, the shake, and the camera sounds.
		GameObject cam = MainCamera(new Vector3(0, 3, -8));
		VehicleCamera follow = cam.AddComponent<VehicleCamera>();
		follow.ambulances = new[] { buses[0].transform, buses[1].transform, buses[2].transform };
		follow.ambulance_new = ambulanceNew.transform;
		follow.ambulance2 = ambulance2.transform;
		follow.destination = destinationMain.transform;
		// Offsets are in the target's frame, since VehicleCamera.Update uses target.position +
		// target.rotation * views[view]. A target at the origin facing +z puts view 0 at (0, 3,
		// -8), 8 behind and 3 up; turned 180 degrees, the same view is at (0, 3, 8).
		follow.views = new[] { new Vector3(0, 3, -8), new Vector3(0, 2, 6), new Vector3(7, 2, 0), new Vector3(0, 14, -1) };
		CameraShake shake = cam.AddComponent<CameraShake>();
		shake.target = cam;
		shake.ShakeX = 3;
		shake.ShakeY = 3;
		shake.ShakeDuration = 0.5f;
		// The shake's target is the camera itself; disabled, it gets no Update until something
		// enables it.
		shake.enabled = false;
		cam.AddComponent<AudioSource>();

		// The buttons of the game controls.
		Detection3 first = buses[0].GetComponent<Detection3>();
		// Only the first vehicle's Detection3 and moveControl handle the Destination and Rewind
		// clicks, though user_btn is set on all three.
		moveControl firstRewind = buses[0].GetComponent<moveControl>();
		Button("Pause", hud, gpui.OnButtonPause);
		// The three hidden inside views are shared by Ambulance_select and CAMERA_ANGLES; inside
		// views 4 and 5 belong to CAMERA_ANGLES and camera_angles2 alone.
		GameObject[] inside = { New("inside view 0", null, false), New("inside view 1", null, false), New("inside view 2", null, false) };
		GameObject innerView = New("inner view", c, false);
		// Outside the game controls, so that it starts with the level and the camera follows the
		// vehicle from the first frame.
		Ambulance_select select = Add<Ambulance_select>("Inside view", c);
		Button(select.gameObject, select.OnButtonPressed);
		select.ambulances = buses;
		select.internal_view1 = inside[0];
		select.internal_view2 = inside[1];
		select.internal_view3 = inside[2];
		select.inner_view = innerView;
		select.starting_position1 = start1;
		select.starting_position2 = start2;
		// Camera sits in the HUD under the hidden game controls, Camera 2 under control set 3 and
		// Camera 3 under set 4, so each is active only while its parent is.
		CAMERA_ANGLES angles = Add<CAMERA_ANGLES>("Camera", hud);
		Button(angles.gameObject, angles.CAMERA);
		Button("Camera 2", controls[3], angles.camera2);
		angles.internal_view1 = inside[0];
		angles.internal_view2 = inside[1];
		angles.internal_view3 = inside[2];
		angles.internal_view4 = New("inside view 4", null, false);
		angles.inner_view = innerView;
		angles.ambulances = buses;
		camera_angles2 angles2 = Add<camera_angles2>("Camera 3", controls[4]);
		Button(angles2.gameObject, angles2.CAMERA);
		angles2.internal_view1 = New("inside view 5", null, false);
		lights lamps = Add<lights>("Light", hud);
		Button(lamps.gameObject, lamps.OnPress);
		Button("Street light", hud, lamps.lights_ftn);
		// The Light button acts on child 0, "light", of each vehicle; the street light is level
		// 4's hidden lamp.
		lamps.light = new[] { Child(buses[0], 0), Child(buses[1], 0), Child(buses[2], 0) };
		lamps.lights2 = new[] { streetLight };
		gpc.light_btn = lamps.gameObject;
		// The Rewind button lives in the fail panel and calls the first vehicle's
		// moveControl.lftprs; the icon beside it has no components.
		gpc.rewind_btns = new[] { Button("Rewind", fail, firstRewind.lftprs), New("rewind icon", fail) };
		GameObject userBtn = Button("Destination", hud, first.OnPress);
		foreach (GameObject bus in buses) bus.GetComponent<Detection3>().user_btn = userBtn;
	}

	/// <summary>
	/// A vehicle with its body, sound, driving and eleven children: 0 the light, 1 and 2 the front
	/// and back sensors, 3 and 4 the arrows.
	/// </summary>
	static GameObject Vehicle(string name, Slider gear, GameObject gearArrow, GameObject alert)
	{
		GameObject bus = New(name);
		bus.AddComponent<Rigidbody>();
		// A 2 by 2 by 5 collider, long along z, the axis VehicleControl drives on.
		bus.AddComponent<BoxCollider>().size = new Vector3(2, 2, 5);
		bus.AddComponent<AudioSource>();
		VehicleControl drive = bus.AddComponent<VehicleControl>();
		drive.gearSlider = gear;
		drive.gear_pointArrow = gearArrow;
		New("light", bus, false);
		front_collider front = Add<front_collider>("front", bus);
		front.alert = alert;
		Add<back_detection>("back", bus);
		// Parts are named after the vehicle, as in "ambulance 0 part 3", the object Child(bus, 3)
		// returns.
		for (int i = 3; i < 11; i++) New(name + " part " + i, bus);
		return bus;
	}

	static GameObject MainCamera(Vector3 position)
	{
		GameObject cam = New("Main Camera");
		// Each scene builds its own camera with this tag.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.transform.position = position;
		return cam;
	}

	static GameObject New(string name, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject(name);
		// The parent is set before SetActive so activeInHierarchy already sees it. While a scene
		// loads, Engine.Activated does nothing, and LoadPending's Wake skips objects inactive in
		// the hierarchy, so scripts under a hidden object wait for its first SetActive(true).
		if (parent != null) o.transform.parent = parent.transform;
		o.SetActive(active);
		return o;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component, new()
	{
		// The new object is always active, though its parent may not be.
		return New(name, parent).AddComponent<T>();
	}

	static GameObject Child(GameObject o, int index)
	{
		return o.transform.GetChild(index).gameObject;
	}

	static GameObject Button(string name, GameObject parent, Action onClick)
	{
		return Button(New(name, parent), onClick);
	}

	static GameObject Button(GameObject o, Action onClick)
	{
		// Player.Tap invokes this onClick only while the object is active in the hierarchy and the
		// Button is interactable.
		o.AddComponent<Button>().onClick.AddListener(onClick);
		return o;
	}

	/// <summary>An object the player clicks at screen point (x, y): a box in front of the camera.</summary>
	static GameObject Box(string name, float x, float y, GameObject parent)
	{
		GameObject o = New(name, parent);
		// Only x and y reach Player.Click as the screen point; z is fixed at 10.
		o.transform.position = new Vector3(x, y, 10);
		o.AddComponent<BoxCollider>();
		return o;
	}

	static GameObject Animated(string name, GameObject parent)
	{
		GameObject o = New(name, parent, false);
		o.AddComponent<Animation>();
		return o;
	}

	static T Blank<T>(string name) where T : UnityEngine.Object, new()
	{
		// Made with new() and only given a name.
		T blank = new T();
		blank.name = name;
		return blank;
	}
}
