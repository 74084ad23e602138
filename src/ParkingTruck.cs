/*
 * When the van tagged vanplayer enters the trigger, it is frozen and the truck's front and back
 * parts are snapped onto their reset points; Win is then called on gpc 1.2 seconds later.
 */
using UnityEngine;
using System.Collections;

public class ParkingTruck : MonoBehaviour {

	public GameObject resetPosFront,resetPosBack;
	public GameObject truckFront,truckBack;
	public GamePlayController gpc;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		Debug.Log (col.gameObject.name + " in col");
		if (col.gameObject.tag == "vanplayer") {
			Debug.Log(col.gameObject.name + " in if");
			// FindWithTag returns the first active object with the tag, which is not necessarily
			// col if several share it.
			GameObject.FindWithTag("vanplayer").GetComponent<Rigidbody>().isKinematic = true;
			
			
			truckFront.gameObject.transform.position = resetPosFront.transform.position;
			
			truckFront.gameObject.transform.rotation = resetPosFront.transform.rotation;

			truckBack.gameObject.transform.position = resetPosBack.transform.position;
			
			truckBack.gameObject.transform.rotation = resetPosBack.transform.rotation;
			StartCoroutine(WWait());
		}
	}

	IEnumerator WWait()
	{
		yield return new WaitForSeconds(1.2f);
		gpc.Win();
		yield return new WaitForSeconds(3.2f);

	}

}
