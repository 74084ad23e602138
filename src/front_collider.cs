/*
 * When an object with a collider named detect enters this trigger, it makes that object solid by
 * clearing its BoxCollider trigger flag and shows the alert at quarter animation speed.
 */
using UnityEngine;

public class front_collider : MonoBehaviour
{
	
	public GameObject front1_collider;
	public GameObject alert;
	void Start () 
	{
		
	}
	
	void Update () 
	{
		
	}
	public void OnTriggerEnter(Collider col)
	{
	
		
		if(col.collider.name == "detect")
			
		{
			
			col.gameObject.GetComponent<BoxCollider>().isTrigger=false;
				alert.SetActive(true);
				alert.GetComponent<Animation>()["Minus"].speed = 0.25f;
		}
	}

	
}
