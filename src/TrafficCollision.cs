/*
 * Stops and restarts this vehicle's hoMove movement. Each frame a 25-unit forward ray pauses it
 * while an object tagged Traffic or PBus is ahead and resumes it otherwise. A collision with such
 * an object pauses it and schedules a resume six seconds later.
 */
using UnityEngine;
using System.Collections;

public class TrafficCollision : MonoBehaviour {

	RaycastHit hit;
	public Vector3 fwd;
	void Start () {
	
	}
	
	void Update () 
	{
		fwd = transform.TransformDirection(Vector3.forward); 
		if (Physics.Raycast (transform.position, fwd, out hit, 25)) 
		{
			Debug.DrawRay(transform.position,hit.point - transform.position,Color.red);
			if(hit.collider.tag=="Traffic"|| hit.collider.tag=="PBus")
			{
				transform.GetComponent<hoMove>().Pause();
				
			}
			else
			{	
				transform.GetComponent<hoMove>().Resume();
			}	
		}
		else
		{	
			transform.GetComponent<hoMove>().Resume();
		}
	
	}
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "PBus" || col.gameObject.tag=="Traffic")
		{
			Debug.Log(col.gameObject.name);
			transform.GetComponent<hoMove>().Pause();
			StartCoroutine(WWait());
		}
	}
	IEnumerator WWait () 
	{
		yield return new WaitForSeconds(6f);
		transform.GetComponent<hoMove>().Resume();


	}
}
