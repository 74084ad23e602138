using UnityEngine;

public class MoveToTarget : MonoBehaviour
{

	public Transform targetToMove;
	public float speed=1.8f;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{

		// Frame-rate independent: at speed 1.8 it moves 1.8 units per second and stops on the
		// target without overshooting.
		float step = speed * Time.deltaTime;
		transform.LookAt(targetToMove);
		transform.position = Vector3.MoveTowards (transform.position, targetToMove.position,step);

	}
}
