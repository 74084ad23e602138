/*
 * When an object tagged PBus enters this trigger, shows a low-fuel message through the
 * GamePlayUIController on the GameController-tagged object.
 */
using UnityEngine;

public class FuelColliders : MonoBehaviour 
{
	void Start () 
	{
	
	}
	void Update () 
	{
	
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "PBus")
		{
			GameObject.FindWithTag("GameController").transform.GetComponent<GamePlayUIController>().ShowInsText("Low fuel in the bus! Find the nearest fuel station");
		}
	}

}
