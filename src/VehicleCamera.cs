using UnityEngine;

/// <summary>
/// The follow camera on the MainCamera. The game's scripts pick its target and view by message;
/// each Update, before iTween's shake on the same camera turns it, it stands at the target's
/// position plus the view offset turned with the target, looking at it.
/// </summary>
public class VehicleCamera : MonoBehaviour
{
	// The three selectable vehicles in "BusNo" order.
	public Transform[] ambulances;
	// The second and third ambulances of levels 4 and 5.
	public Transform ambulance_new;
	public Transform ambulance2;
	public Transform destination;
	// Offset 0 is the normal view; 1 to 3 are the other views.
	public Vector3[] views;
	public Transform target;
	int view;

	void Update ()
	{
		if (target == null)
		{
			return;
		}
		transform.position = target.position + target.rotation * views[view];
		transform.LookAt (target);
	}

	void Follow (Transform t, int v)
	{
		target = t;
		view = v;
	}

	void ChangeTarget ()
	{
		Follow (ambulances[0], 0);
	}

	void ChangeTarget0 ()
	{
		Follow (ambulances[1], 0);
	}

	void ChangeTarget1 ()
	{
		Follow (ambulances[2], 0);
	}

	void view1 ()
	{
		view = 1;
	}

	void view2 ()
	{
		view = 2;
	}

	void view3 ()
	{
		view = 3;
	}

	void again_change ()
	{
		Follow (ambulance_new, 0);
	}

	void last_angle1 ()
	{
		Follow (ambulance_new, 1);
	}

	void last_angle2 ()
	{
		Follow (ambulance_new, 2);
	}

	void last_angle3 ()
	{
		Follow (ambulance_new, 3);
	}

	void again_change1 ()
	{
		Follow (ambulance2, 0);
	}

	void last_angle11 ()
	{
		Follow (ambulance2, 1);
	}

	void last_angle21 ()
	{
		Follow (ambulance2, 2);
	}

	void last_angle31 ()
	{
		Follow (ambulance2, 3);
	}

	void SetLastTarget ()
	{
		Follow (destination, 0);
	}
}
