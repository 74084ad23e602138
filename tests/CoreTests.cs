using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CoreTests : GameTest
{
	[Fact]
	public void J21_clock_counts_from_play_and_stops_at_the_end()
	{
		TimeController clock = null;
		Scene(() =>
		{
			clock = Add<TimeController>("GameController2");
			clock.timeText = Add<Text>("time");
		});
		GamePlayUIController.isTime = true;
		Engine.Frames(60);
		Assert.Equal(0f, TimeController.timeToCompleteLevel);
		GamePlayUIController.isTime = true;
		Engine.Seconds(3);
		clock.timerecorded11();
		Engine.Seconds(2);
		Assert.Equal(3f, TimeController.timeToCompleteLevel, 2);
		Assert.Equal("Time =3 s", clock.timeText.text);
	}

	[Fact]
	public void J22_gear_lever_moves_and_arrows_turn_until_kinematic_or_disabled()
	{
		VehicleControl car = null;
		Scene(() =>
		{
			car = Add<VehicleControl>("car");
			car.gameObject.AddComponent<Rigidbody>();
			car.gearSlider = Add<Slider>("gear");
		});
		car.gearSlider.value = 1;
		Engine.Seconds(1);
		Assert.Equal(10f, car.transform.position.z, 3);
		car.gearSlider.value = -0.5f;
		Input.Hold(KeyCode.RightArrow, true);
		Engine.Seconds(1);
		Input.Hold(KeyCode.RightArrow, false);
		Assert.True(car.transform.position.z < 10f && car.transform.position.x < 0f);
		Assert.Equal(0.707f, car.transform.forward.x, 2);
		Vector3 stopped = car.transform.position;
		car.rigidbody.isKinematic = true;
		Engine.Seconds(1);
		car.rigidbody.isKinematic = false;
		car.enabled = false;
		Engine.Seconds(1);
		Assert.Equal(stopped, car.transform.position);
	}

	[Fact]
	public void J28_camera_button_cycles_the_views_and_the_inside_view()
	{
		VehicleCamera cam = null;
		CAMERA_ANGLES button = null;
		Scene(() =>
		{
			cam = Add<VehicleCamera>("MainCamera");
			cam.tag = "MainCamera";
			cam.ambulances = new[] { Add<Transform>("bus0"), Add<Transform>("bus1"), Add<Transform>("bus2") };
			cam.views = new[] { new Vector3(0, 3, -8), new Vector3(0, 2, 6), new Vector3(6, 2, 0), new Vector3(0, 12, -1) };
			button = Add<CAMERA_ANGLES>("camera button");
			button.internal_view1 = new GameObject("inside 0");
			button.internal_view1.SetActive(false);
		});
		cam.ambulances[0].position = new Vector3(5, 0, 5);
		cam.gameObject.SendMessageUpwards("ChangeTarget");
		Engine.Frame();
		Assert.Equal(new Vector3(5, 3, -3), cam.transform.position);
		for (int view = 1; view <= 3; view++)
		{
			button.CAMERA();
			Engine.Frame();
			Assert.Equal(cam.ambulances[0].position + cam.views[view], cam.transform.position);
		}
		button.CAMERA();
		Engine.Frame();
		Assert.Equal(new Vector3(5, 3, -3), cam.transform.position);
		button.CAMERA();
		Engine.Frame();
		Assert.True(button.internal_view1.activeSelf);
		button.CAMERA();
		Engine.Frame();
		Assert.False(button.internal_view1.activeSelf);
		button.CAMERA();
		Engine.Frame();
		Assert.Equal(cam.ambulances[0].position + cam.views[1], cam.transform.position);
	}
}
