using UnityEngine;

public class BusRotator : MonoBehaviour {
	
	public float rotationSpeed = 0.5f; // Define the speed of rotation here
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Turns by rotationSpeed degrees every frame, so the speed depends on frame rate.
		transform.Rotate (0, rotationSpeed, 0); // The 3 values represent x, y, and z rotation respectively
	}
}
