/*
 * Turns this object each frame to face arrowTarget, using the level number read once in Start.
 * Levels 2 to 4 reassign the target every frame, so for them a call to one of the public setters
 * lasts only until the next Update; other levels keep whatever target a setter last chose.
 */
using UnityEngine;

public class TargetPod : MonoBehaviour {

	public GameObject arrowTarget;
	public GameObject arrowmain;
	public GameObject first_Parking;
	public GameObject station;
	public GameObject truckparking;
	public GameObject crne_parkingFirst;
	public GameObject truck_parking_first;
	int id;
	void Start ()
	{
		id = PlayerPrefs.GetInt ("LevelNo");

	}
	
	void Update () 
	{
		if (id == 1) 
		{
			arrowTarget=arrowTarget;		

		}
		if (id == 2) 
		{
			BackTomain ();
		}
		if (id == 3) 
		{
			backToFirst_Parking ();
		}
		if (id == 4) 
		{
			back_station ();
		}



		transform.LookAt (arrowTarget.transform);

	}
	public void BackTomain()
	{
		arrowTarget = arrowmain;
	}
	public void backToFirst_Parking()
	{
		arrowTarget=first_Parking;
	}
	public void back_station()
	{
		arrowTarget = station;
	}
	public void back_toTruckparking()
	{

		arrowTarget= truckparking;
	}
	public void backTOcrane_firstParking ()
	{

		arrowTarget= crne_parkingFirst;

	}
	public void backto_truckfirst_parking()
	{

		arrowTarget = truck_parking_first;

	}
}
