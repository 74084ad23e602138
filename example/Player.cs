using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's part, as the device and Unity's event system and physics would hand it in. Each
/// action happens in the coming frame, which it runs.
/// </summary>
public static class Player
{
	/// <summary>A tap on a UI button: its handlers run only while it is shown and interactable.</summary>
	public static void Tap(string button)
	{
		GameObject o = Engine.objects.Find(b => b.name == button && b.GetComponent<Button>() != null);
		if (o.activeInHierarchy && o.GetComponent<Button>().interactable) o.GetComponent<Button>().onClick.Invoke();
		Engine.Frame();
	}

	/// <summary>A click on a 3D object, at its screen point.</summary>
	public static void Click(string name)
	{
		Vector3 at = Engine.Find(name).transform.position;
		Input.Click(at.x, at.y);
		Engine.Frame();
	}

	public static void Key(KeyCode key)
	{
		Input.Press(key);
		Engine.Frame();
	}

	/// <summary>The vehicle enters a trigger, as Unity's physics reports it.</summary>
	public static void Enter(GameObject vehicle, string trigger)
	{
		vehicle.SendMessage("OnTriggerEnter", Engine.Find(trigger).GetComponent<Collider>());
		Engine.Frame();
	}

	public static void Leave(GameObject vehicle, string trigger)
	{
		vehicle.SendMessage("OnTriggerExit", Engine.Find(trigger).GetComponent<Collider>());
		Engine.Frame();
	}

	/// <summary>The vehicle hits another object.</summary>
	public static void Bump(GameObject vehicle, string other)
	{
		vehicle.SendMessage("OnCollisionEnter", new Collision(Engine.Find(other)));
		Engine.Frame();
	}
}
