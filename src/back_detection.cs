/*
 * Deactivates any object that enters this trigger with a collider named detect.
 */
using UnityEngine;

public class back_detection : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
	
	}
	public void OnTriggerEnter(Collider col)
	{
		 if(col.collider.name == "detect")
		
		{
			col.gameObject.SetActive(false);
		}
	}


}
