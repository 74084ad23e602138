/*
 * Ends the level when a Passenger enters the trigger, except on level 4 with two buses parked,
 * where it only sets PassengerDetection.onBoard instead of calling Win.
 */
using UnityEngine;

public class PassenferUnload : MonoBehaviour {
	
	int lvlNo;
	// Use this for initialization
	void Start () {
		lvlNo = PlayerPrefs.GetInt ("LevelNo");
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Passenger") {
			Debug.Log(col.gameObject.name);
			if(lvlNo != 4)
			{
				GameObject.FindWithTag("GameController2").transform.GetComponent<GamePlayController>().Win();
			}
			else if(lvlNo == 4 && ParkingInside.y == 2)
			{
				PassengerDetection.onBoard=true;
			}
			else{
				GameObject.FindWithTag("GameController2").transform.GetComponent<GamePlayController>().Win();
			}
		}
		
		
	}
}
