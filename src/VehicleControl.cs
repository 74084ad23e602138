using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the vehicle: the gear lever moves it along its forward axis (0 stops, above 0 forward,
/// below 0 reverse) and the arrow keys turn it. A kinematic body stays where it is.
/// </summary>
public class VehicleControl : MonoBehaviour
{
	public GameObject gear_pointArrow;
	public Slider gearSlider;
	public float speed = 10f;
	public float turnSpeed = 45f;

	void Update ()
	{
		if (rigidbody.isKinematic)
		{
			return;
		}
		transform.Translate (0, 0, gearSlider.value * speed * Time.deltaTime);
		if (Input.GetKey (KeyCode.LeftArrow))
		{
			transform.Rotate (0, -turnSpeed * Time.deltaTime, 0);
		}
		if (Input.GetKey (KeyCode.RightArrow))
		{
			transform.Rotate (0, turnSpeed * Time.deltaTime, 0);
		}
	}
}
