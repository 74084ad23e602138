/*
 * Tests the bus-stop, door, gate, truck-bay, hurdle and traffic scripts, with their objects built
 * in code on a started level. Each test wires a script's public fields to small objects from New,
 * Add and Walker. It then drives the script with Player.Enter, button handlers and Engine.Seconds
 * or Frames, and checks what is active, where it is and which counters changed. Static fields such
 * as ParkingInside.y and PassengerDetection.onBoard carry state between scripts, and some tests
 * set them directly to skip ahead.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The bus-stop scripts, which no scene of the build holds: their objects are built onto a level.</summary>
public class BusStopTests : GameTest
{
	/// <summary>
	/// Inactive objects made here stand for things a script should switch on, so a test can see
	/// that it did.
	/// </summary>
	static GameObject New(string name, bool active = true)
	{
		GameObject o = new GameObject(name);
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// The buttons, bar and fuel collider start hidden and the fill starts at 0, so tests can see
	/// each one the script reveals and can measure fuel from empty.
	/// </summary>
	static BusStopCamPosition StopCamera()
	{
		BusStopCamPosition cam = Go("Main Camera").AddComponent<BusStopCamPosition>();
		cam.btnGate = new[] { New("door button", false) };
		cam.btnFuel = New("fuel button", false);
		cam.fuelBarBG = New("fuel bar", false);
		cam.fuelBar = Add<Image>("fuel fill");
		cam.fuelBar.fillAmount = 0;
		cam.fuelColL3 = New("fuel collider", false);
		return cam;
	}

	/// <summary>
	/// Only bay 0 starts active, so a swap to bay 1 shows the stop was served. resetPos is where
	/// the bus must be snapped.
	/// </summary>
	static ParkingInside Stop(int bays)
	{
		ParkingInside stop = Add<ParkingInside>("bus stop");
		stop.tpark = new GameObject[bays];
		for (int i = 0; i < bays; i++) stop.tpark[i] = New("stop " + i, i == 0);
		stop.resetPos = New("stop place");
		stop.resetPos.transform.position = new Vector3(3, 0, 7);
		stop.plus = Add<Animation>("plus 100").gameObject;
		return stop;
	}

	/// <summary>A passenger who walks to (0, 0, 5) once its hoMove is switched on.</summary>
	static GameObject Walker(string name, bool active)
	{
		GameObject walker = New(name, active);
		walker.tag = "Passenger";
		walker.AddComponent<BoxCollider>();
		hoMove path = walker.AddComponent<hoMove>();
		path.waypoints = new[] { New(name + " goal").transform };
		path.waypoints[0].position = new Vector3(0, 0, 5);
		// The walker stands still until a door script enables this. At hoMove's default speed of 1
		// it covers 1 unit a second.
		path.enabled = false;
		Add<Animation>(name + " legs").transform.parent = walker.transform;
		return walker;
	}

	[Fact]
	public void bus_stop_snaps_the_bus_and_hands_the_camera_to_the_door_button()
	{
		GameObject bus = Play(1);
		ParkingInside stop = Stop(2);
		StopCamera();
		Player.Enter(stop.gameObject, bus.name);
		Assert.Equal(new Vector3(3, 0, 7), bus.transform.position);
		Assert.True(bus.GetComponent<Rigidbody>().isKinematic && !bus.GetComponent<AudioSource>().enabled);
		Assert.True(ParkingInside.y == 1 && ParkingInside.points == 100);
		// Counted from entry: the plus sign shows by 1.1 s and is gone by 2.1 s, when bay 0 is
		// swapped for bay 1. The follow camera is off by 3.1 s, and by 4.1 s the camera has moved
		// by (2, 0, -4).
		Engine.Seconds(1.1f);
		Assert.True(On("plus 100"));
		Engine.Seconds(1);
		Assert.True(!On("plus 100") && !On("stop 0") && On("stop 1") && ParkingInside.x == 1);
		Engine.Seconds(1);
		Vector3 stopped = Go("Main Camera").transform.position;
		Assert.False(Go("Main Camera").GetComponent<VehicleCamera>().enabled);
		Engine.Seconds(1);
		Assert.Equal(stopped + new Vector3(2, 0, -4), Go("Main Camera").transform.position);
		Assert.True(On("door button") && On("hint"));
		Assert.Equal("Open bus doors for tourists.", Text("hint text"));
	}

	[Fact]
	public void second_stop_of_level_3_fuels_the_bus()
	{
		GameObject bus = Play(3);
		ParkingInside stop = Stop(3);
		BusStopCamPosition cam = StopCamera();
		// y = 1 stands for the first stop being served, and the next frame lets the camera script
		// show the fuel collider.
		ParkingInside.y = 1;
		Engine.Frame();
		Assert.True(On("fuel collider"));
		Go("fuel collider").AddComponent<FuelColliders>();
		Player.Enter(Go("fuel collider"), bus.name);
		Assert.Equal("Low fuel in the bus! Find the nearest fuel station", Text("hint text"));
		Player.Tap("OK");
		Player.Enter(stop.gameObject, bus.name);
		Engine.Seconds(4.1f);
		Assert.True(On("fuel button") && On("fuel bar") && !On("door button"));
		cam.OnBtnFuel();
		Engine.Frames(6);
		// The 0.096 after six frames comes from the engine's frame time and the script's fill
		// rate, so changing either moves this value.
		Assert.Equal(0.096f, cam.fuelBar.fillAmount, 3);
		Engine.Seconds(1);
		Assert.True(!On("fuel button") && !On("fuel bar") && Go("Main Camera").GetComponent<VehicleCamera>().enabled);
		Assert.True(!bus.GetComponent<Rigidbody>().isKinematic && bus.GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void doors_let_passengers_board_and_leave_and_the_last_one_out_wins()
	{
		GameObject bus = Play(1);
		BusDoorOpenClose door = bus.AddComponent<BusDoorOpenClose>();
		// scriptLP is indexed by level minus one: level 1 uses element 0 here, and the level 4
		// test uses element 3.
		door.scriptLP = new[] { Add<LoadPassengers>("passengers") };
		door.scriptLP[0].passengersP1 = new[] { Walker("boarding", true) };
		door.scriptLP[0].passengersP2 = new[] { Walker("leaving", false) };
		door.btnDoor = New("door");
		door.oPenAnim = new AnimationClip { name = "open" };
		door.closeAnim = new AnimationClip { name = "close" };
		Animation doors = Add<Animation>("doors");
		doors.transform.parent = bus.transform;
		Add<PassengerDetection>("door trigger");
		Add<PassenferUnload>("stop trigger");
		Engine.Frame();
		door.OnBtnDoor();
		Assert.True(Go("boarding").GetComponent<hoMove>().enabled && Go("boarding legs").GetComponent<Animation>().enabled);
		Engine.Seconds(1);
		// Going from z = 0 towards z = 5 at speed 1, one second brings the walker to z = 1.
		Assert.Equal(1, Go("boarding").transform.position.z, 3);
		Player.Enter(Go("door trigger"), "boarding");
		Assert.True(!On("boarding") && PassengerDetection.onBoard);
		door.OnBtnDoor();
		Assert.Equal(new[] { "open", "close" }, doors.played);
		Assert.False(On("door"));
		// These lines leave the bus as a stop does, so the next second shows that closing the
		// doors restores the camera, physics and sound.
		Go("Main Camera").GetComponent<VehicleCamera>().enabled = false;
		bus.GetComponent<Rigidbody>().isKinematic = true;
		bus.GetComponent<AudioSource>().enabled = false;
		Engine.Seconds(1);
		Assert.True(Go("Main Camera").GetComponent<VehicleCamera>().enabled && !bus.GetComponent<Rigidbody>().isKinematic);
		Assert.True(bus.GetComponent<AudioSource>().enabled);
		door.OnBtnDoor();
		Engine.Seconds(1);
		Assert.True(On("leaving") && Go("leaving").GetComponent<hoMove>().enabled);
		Player.Enter(Go("stop trigger"), "leaving");
		Assert.True(On("win"));
	}

	[Fact]
	public void on_level_4_passengers_leave_by_the_other_group_and_the_second_stop_boards()
	{
		GameObject bus = Play(4);
		BusDoorOpenClose door = bus.AddComponent<BusDoorOpenClose>();
		LoadPassengers groups = Add<LoadPassengers>("passengers");
		door.scriptLP = new[] { null, null, null, groups };
		groups.passengersP3 = new[] { Walker("leaving", false) };
		door.oPenAnim = new AnimationClip { name = "open" };
		Add<Animation>("doors").transform.parent = bus.transform;
		Add<PassenferUnload>("stop trigger");
		Engine.Frame();
		PassengerDetection.onBoard = true;
		ParkingInside.a = 1;
		ParkingInside.y = 2;
		Engine.Frame();
		door.OnBtnDoor();
		Engine.Seconds(1);
		Assert.True(On("leaving"));
		// onBoard is cleared first, so the check below shows the trigger set it again, boarding
		// the next group instead of winning.
		PassengerDetection.onBoard = false;
		Player.Enter(Go("stop trigger"), "leaving");
		Assert.True(PassengerDetection.onBoard && !On("win"));
	}

	[Fact]
	public void gate_opens_then_its_button_comes_back_and_the_next_press_closes()
	{
		GateOpener gate = null;
		Scene(() =>
		{
			gate = Add<GateOpener>("gate");
			gate.btnGate = New("gate button");
			// With x at -90 the gate's forward turns from +z to +y, as a -90 degree turn about x
			// gives. The button comes back between 2.4 and 2.6 s.
			gate.x = -90;
		});
		gate.OnBtnGate();
		Assert.False(On("gate button"));
		Assert.Equal(1.3f, gate.transform.localScale.z);
		Engine.Seconds(2.4f);
		Assert.False(On("gate button"));
		Engine.Seconds(0.2f);
		Assert.True(On("gate button"));
		Assert.True(gate.transform.forward.y > 0.99f);
		gate.OnBtnGate();
		Engine.Seconds(3);
		Assert.Equal(1f, gate.transform.localScale.z, 3);
		Assert.True(gate.transform.forward.z > 0.99f);
	}

	[Fact]
	public void van_and_trailer_snap_into_the_bay_and_win()
	{
		Play(1);
		ParkingTruck bay = Add<ParkingTruck>("truck bay");
		bay.gpc = Engine.Find<GamePlayController>();
		bay.truckFront = Add<Rigidbody>("van", "vanplayer").gameObject;
		bay.truckFront.AddComponent<BoxCollider>();
		bay.truckBack = New("trailer");
		bay.resetPosFront = New("van place");
		bay.resetPosBack = New("trailer place");
		bay.resetPosFront.transform.position = new Vector3(1, 0, 2);
		bay.resetPosBack.transform.position = new Vector3(1, 0, -4);
		Player.Enter(bay.gameObject, "van");
		Assert.True(bay.truckFront.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(new Vector3(1, 0, 2), bay.truckFront.transform.position);
		Assert.Equal(new Vector3(1, 0, -4), bay.truckBack.transform.position);
		Engine.Seconds(1.1f);
		Assert.False(On("win"));
		Engine.Seconds(0.2f);
		Assert.True(On("win"));
	}

	[Fact]
	public void hurdles_cost_points_and_health_on_leaving_and_fail_at_zero()
	{
		GameObject bus = Play(1);
		HurdleDetection hurdle = bus.AddComponent<HurdleDetection>();
		hurdle.healthBar = Add<Image>("hurdle health");
		hurdle.minus = Add<Animation>("minus points").gameObject;
		hurdle.crashS = new AudioClip();
		Collision cone = new Collision(New("cone")), walker = new Collision(Add<BoxCollider>("walker", "Passenger").gameObject);
		bus.SendMessage("OnCollisionEnter", cone);
		Assert.Contains(hurdle.crashS, bus.GetComponent<AudioSource>().played);
		bus.SendMessage("OnCollisionExit", walker);
		Assert.Equal(1, hurdle.healthBar.fillAmount);
		bus.SendMessage("OnCollisionExit", cone);
		Assert.Equal(-10, ParkingInside.points);
		// Each hit takes 10 points and 0.02 of health, so the 49 more hits below make 50 in all
		// and empty the bar from 1 to 0.
		Assert.Equal(0.98f, hurdle.healthBar.fillAmount);
		Assert.True(On("minus points") && Go("minus points").GetComponent<Animation>().enabled);
		Engine.Seconds(1.1f);
		Assert.False(On("minus points"));
		for (int hit = 1; hit < 50; hit++) bus.SendMessage("OnCollisionExit", cone);
		Assert.True(On("fail"));
		hurdle.OnRefreshBtn();
		Assert.Equal(3, bus.transform.position.y);
	}

	[Fact]
	public void traffic_waits_while_traffic_or_the_bus_is_ahead()
	{
		hoMove car = null;
		GameObject ahead = null;
		Scene(() =>
		{
			car = Add<TrafficCollision>("traffic car", "Traffic").gameObject.AddComponent<hoMove>();
			car.gameObject.AddComponent<BoxCollider>();
			car.speed = 5;
			car.waypoints = new[] { New("road end").transform };
			car.waypoints[0].position = new Vector3(0, 0, 100);
			ahead = Add<BoxCollider>("bus", "PBus").gameObject;
			ahead.transform.position = new Vector3(0, 0, 20);
		});
		// At speed 5, a PBus object at z = 20, and then a Traffic one, hold the car at 0, while a
		// tree tag does not.
		Engine.Seconds(1);
		Assert.Equal(0, car.transform.position.z);
		ahead.tag = "Traffic";
		Engine.Seconds(1);
		Assert.Equal(0, car.transform.position.z);
		ahead.tag = "tree";
		Engine.Seconds(1);
		Assert.Equal(5, car.transform.position.z, 2);
		ahead.tag = "PBus";
		ahead.transform.position = new Vector3(0, 0, 35);
		// From z = 5 the car covers only 4.5 of the 5 units before the bus at z = 35 stops it, so
		// 9.5 depends on how far ahead TrafficCollision looks.
		Engine.Seconds(1);
		Assert.Equal(9.5f, car.transform.position.z, 2);
	}
}
