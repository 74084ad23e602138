/*
 * Reads the stored level and vehicle choice from PlayerPrefs at start, moves all three vehicles to
 * a spawn point picked by level, activates the vehicle whose index matches the choice and messages
 * the main camera about which target to follow. OnButtonPressed then toggles that vehicle's
 * interior view together with the shared inner_view, with ispressed remembering whether they are
 * shown.
 */
using UnityEngine;

public class Ambulance_select : MonoBehaviour {
	public GameObject[] ambulances;
	public float id;
	public Transform target;
	public bool ispressed = false;
	public GameObject internal_view1;
	public GameObject internal_view2;	 
	public GameObject internal_view3;	  
	public GameObject inner_view;
	public GameObject starting_position1;
	public GameObject starting_position2;


	// Use this for initialization	 
	void Start () {

		// Levels 1, 3, 4 and 5 copy only the position of starting_position1, while level 2 also
		// copies rotation from starting_position2; any other level leaves the vehicles in place.
		if (PlayerPrefs.GetInt ("LevelNo") == 1 || PlayerPrefs.GetInt ("LevelNo") == 3 || PlayerPrefs.GetInt ("LevelNo") == 4 || PlayerPrefs.GetInt ("LevelNo") == 5) {
			ambulances [0].transform.position = starting_position1.transform.position;
			ambulances [1].transform.position = starting_position1.transform.position;
			ambulances [2].transform.position = starting_position1.transform.position;
		}
		if (PlayerPrefs.GetInt ("LevelNo") == 2) {
			ambulances [0].transform.position = starting_position2.transform.position;
			ambulances [1].transform.position = starting_position2.transform.position;
			ambulances [2].transform.position = starting_position2.transform.position;
			ambulances [0].transform.rotation = starting_position2.transform.rotation;
			ambulances [1].transform.rotation = starting_position2.transform.rotation;
			ambulances [2].transform.rotation = starting_position2.transform.rotation;
		}



		// The int from BusNo is held as a float; only 0, 1 and 2 match a branch, so any other
		// value activates no vehicle.
		id = PlayerPrefs.GetInt ("BusNo");
		if (id == 0) {

			ambulances [0].SetActive (true);
			GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("ChangeTarget");
		}

		if (id == 1) {

			ambulances [1].SetActive (true);
			GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("ChangeTarget0");
		}
		if (id == 2) {

			ambulances [2].SetActive (true);
			GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("ChangeTarget1");
		}
	
	}

	// This method will be triggered by an event for the specific button
	public void OnButtonPressed()
	{


		// ispressed flips on every call, even when id matches no branch, so presses alternate
		// between showing and hiding.
		if (!ispressed) { 
			if (id == 0) {	 

					internal_view1.SetActive (true);
					inner_view.SetActive (true);

			}
			if (id == 1) {	
					internal_view2.SetActive (true);
					inner_view.SetActive (true);
		
			}
			if (id == 2) {
					internal_view3.SetActive (true);
					inner_view.SetActive (true);
	
			}
	
				ispressed = true;
		}
		else if (ispressed) {
			if (id == 0) {
				
				internal_view1.SetActive (false);
				inner_view.SetActive (false);
				
			}
			if (id == 1) {	
				internal_view2.SetActive (false);
				inner_view.SetActive (false);
				
			}
			if (id == 2) {
				internal_view3.SetActive (false);
				inner_view.SetActive (false);
				 
			}
			ispressed = false;
		}
	}
	
	// Update is called once per frame
	void Update () {

	
	}
}
