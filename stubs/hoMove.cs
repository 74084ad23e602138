// Small replacement for the hoMove path follower (not the original): walks its transform along its
// waypoints at its speed while enabled and not paused.
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public Transform[] waypoints = new Transform[0];
	public float speed = 1;
	int next;
	bool paused;

	void Update()
	{
		if (paused || next >= waypoints.Length) return;
		transform.position = Vector3.MoveTowards(transform.position, waypoints[next].position, speed * Time.deltaTime);
		if (Vector3.Distance(transform.position, waypoints[next].position) == 0) next++;
	}

	public void Pause()
	{
		paused = true;
	}

	public void Resume()
	{
		paused = false;
	}
}
