/*
 * Each frame after updates, places this object at the target's position plus a fixed offset.
 */
using UnityEngine;

public class FollowTarget : MonoBehaviour {
	
	public Transform target;
	public Vector3 offset = new Vector3(0, 7.5f, 0);
	
	
	void LateUpdate () {
		
		transform.position = target.position + offset;
	}
}
