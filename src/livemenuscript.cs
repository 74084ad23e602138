/*
 * Each frame this object aims at target, raised by y, and then moves translateX sideways in its
 * own space, so it drifts around the target at a rate tied to frames, not time.
 */
using UnityEngine;

public class livemenuscript : MonoBehaviour 
{
	public GameObject target;
	public float translateX;
	public float rotateX;
	public float y;
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
		transform.LookAt (new Vector3 ( this.target.transform.position.x,this.target.transform.position.y+y,this.target.transform.position.z ));
		transform.Translate (translateX,0,0);
		
	}
}
