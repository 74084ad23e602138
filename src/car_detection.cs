/*
 * Checks whether the vehicle is parked: while a front_collider sits in this trigger, Update fills
 * the health image, and when it is full it hides the gauge, freezes the body, turns the level's
 * yellow marker red and starts win. win counts the parkings in levels 4 and 5, pausing the vehicle
 * between stages through delay, delay2 or delay4. On the last stage it calls
 * GamePlayController.Win and stops time; other levels win after one parking.
 */
using UnityEngine;
using System.Collections;

public class car_detection : MonoBehaviour
{
	/// <summary>
	/// Static, so the count outlives this instance and scene reloads. It is zeroed when a level
	/// starts, on a final win and when it wraps at 3 in level 4 or 4 in level 5.
	/// </summary>
	public static int parking_count=0;
	public GameObject health;
	private GameObject controller;
	public GameObject health_main;
	public GameObject yellow_parking,Redparking;
	/// <summary>
	/// Static like parking_count, so all instances share it, and either trigger callback changes it
	/// for all of them.
	/// </summary>
	public static bool start;
	public GameObject alert;
	public GameObject[] red_parkings;
	public GameObject[] yellow_parkings;
	public GameObject ambulance_new;
	public GameObject hardles1;
	public GameObject hardles2;
	public GameObject[] canvas_controls;
	public GameObject parking_last_level4;
	public GameObject parking;
	public GameObject[] hardles_level5;
	public GameObject alert2;
	public GameObject ambulance2;
	
	void Start () 
	{
		controller=GameObject.FindWithTag ("GameController2");
	}
	 
	void Update ()
	{
				
		if (start) {
			// The fill grows per frame, not per second: at 0.009 it reaches 1 after about 112
			// frames (111 × 0.009 = 0.999).
			health.GetComponent<UnityEngine.UI.Image> ().fillAmount = health.GetComponent<UnityEngine.UI.Image> ().fillAmount + 0.009f;
						
						if (health.GetComponent<UnityEngine.UI.Image> ().fillAmount >= 1) {
								
								health.GetComponent<UnityEngine.UI.Image> ().fillAmount = 0;
								health.SetActive (false);
								transform.rigidbody.isKinematic = true;
								// Levels 1 to 3 use marker indices 0 to 2.
								if (PlayerPrefs.GetInt ("LevelNo") == 1) {
										
										yellow_parkings [0].SetActive (false);
										red_parkings [0].SetActive (true);

								}
								if (PlayerPrefs.GetInt ("LevelNo") == 2) {
								
										yellow_parkings [1].SetActive (false);
										red_parkings [1].SetActive (true);
	
								}
								if (PlayerPrefs.GetInt ("LevelNo") == 3) {
										
										yellow_parkings [2].SetActive (false);
										red_parkings [2].SetActive (true);								
								}
						if (PlayerPrefs.GetInt ("LevelNo") == 4 && parking_count == 2) {
									
										
										yellow_parkings [3].SetActive (false);
										red_parkings [3].SetActive (true);
								}
						// Clearing start before win makes this branch run once for each entry; the
						// vehicle has to leave and re-enter to count again.
						start = false;
								StartCoroutine ("win");	
								
						}
				}
		else
		{
			// Outside the trigger the gauge is emptied every frame, so the fill has to happen in
			// one continuous stay.
			health.GetComponent<UnityEngine.UI.Image> ().fillAmount =0;
		}
	
		
	}
	
	/// <summary>
	/// Waits three seconds, adds a single 0.007 step, and repeats Update's completion steps if that
	/// step fills the gauge.
	/// </summary>
	IEnumerator check()
	{
		yield return new WaitForSeconds(3f);
			health.GetComponent<UnityEngine.UI.Image> ().fillAmount =health.GetComponent<UnityEngine.UI.Image> ().fillAmount + 0.007f;
		
			if (health.GetComponent<UnityEngine.UI.Image> ().fillAmount >= 1) {
			
			health.GetComponent<UnityEngine.UI.Image> ().fillAmount = 0;
			health.SetActive (false);
			transform.rigidbody.isKinematic=true;
			if(PlayerPrefs.GetInt ("LevelNo") == 1)
			{
				
				yellow_parkings[0].SetActive(false);
				red_parkings[0].SetActive(true);
				
			}
			if(PlayerPrefs.GetInt ("LevelNo") == 2)
			{
				
				yellow_parkings[1].SetActive(false);
				red_parkings[1].SetActive(true);
			}
			if(PlayerPrefs.GetInt ("LevelNo") == 3)
			{
				
				yellow_parkings[2].SetActive(false);
				red_parkings[2].SetActive(true);
}
			if(PlayerPrefs.GetInt ("LevelNo") == 4 && parking_count ==2)
			{
				
				
				yellow_parkings[3].SetActive(false);
				red_parkings[3].SetActive(true);
			}

				start=false;
			StartCoroutine ("win");	
			
		}
	}
	IEnumerator win()
	{
		// Example for level 4: the first parking raises parking_count to 1, turns spot 4 red and
		// runs delay; the second raises it to 2, turns spot 3 red and wins. In level 5 the counts
		// 1, 2 and 3 lead to delay2, delay4 and then the win.
		if(PlayerPrefs.GetInt("LevelNo")==4)
			
		{
			parking_count++;
			if(parking_count==3)
			{
				parking_count=0;
			}
			Debug.Log(parking_count);
		}

		if(PlayerPrefs.GetInt("LevelNo")==5)
			
		{
			parking_count++;
			if(parking_count==4)
			{
				parking_count=0;
			}
			Debug.Log(parking_count);
		}
		GetComponent<Detection3>().MESSAGE3.SetActive(true);
		GetComponent<Detection3>().MESSAGE3.GetComponent<Animation>()["Minus"].speed = 0.25f;
				if(PlayerPrefs.GetInt("LevelNo")==5)
					{
						if(parking_count==1)
						{
							GetComponent<Rigidbody>().isKinematic=true;
							GetComponent<VehicleControl>().enabled=false;
							alert.SetActive(true);
							// Level 5 hides controls 0 to 2 here, then shows and hides 3 and 4 in
							// later stages, so canvas_controls needs at least five entries.
							for(int i=0;i<3;i++)
							{
								
							canvas_controls[i].SetActive(false);		
							}
							GameObject.FindWithTag("GameController").GetComponent<GamePlayUIController>().gameControls.transform.GetChild(0).gameObject.SetActive(false);
							StartCoroutine("delay2");
						}
					if(parking_count==2)
					{
						GetComponent<Detection3>().arrow.SetActive(false);
						
						GetComponent<Rigidbody>().isKinematic=true;
						GetComponent<VehicleControl>().enabled=false;
						alert2.SetActive(true);
							GameObject.FindWithTag("GameController").GetComponent<GamePlayUIController>().gameControls.transform.GetChild(0).gameObject.SetActive(false);
							canvas_controls[3].SetActive(false);
							StartCoroutine("delay4");
						
					}
					if(parking_count==3)
					{
						// Level 5 uses marker indices 5 to 7, so both marker arrays need at least
						// eight entries.
						yellow_parkings[7].SetActive(false);
						red_parkings[7].SetActive(true);
						GetComponent<Detection3>().MESSAGE3.SetActive(true);
						GetComponent<Detection3>().MESSAGE3.GetComponent<Animation>()["Minus"].speed = 0.25f;
						GetComponent<Detection3>().arrow.SetActive(false);
						
						canvas_controls[4].SetActive(false);
						// The half-second wait runs on scaled time, and timeScale goes to 0 only
						// after Win, so the wait still finishes.
						yield return new WaitForSeconds(0.5f);
						controller.GetComponent<GamePlayController> ().Win ();
						
						GetComponent<Rigidbody>().isKinematic=true;
						parking_count=0;
						Time.timeScale=0f;
						
					}
				}
		if(PlayerPrefs.GetInt("LevelNo")==4)
		{
			
			GetComponent<Rigidbody>().isKinematic=true;
			GetComponent<VehicleControl>().enabled=false;
			if(parking_count==2)
			{
				yellow_parkings[3].SetActive(false);
				red_parkings[3].SetActive(true);
				GetComponent<Detection3>().arrow.SetActive(false);
				
				yield return new WaitForSeconds(0.5f);
				controller.GetComponent<GamePlayController> ().Win ();
				GetComponent<Rigidbody>().isKinematic=true;
				parking_count=0;
				Time.timeScale=0f;
				
			}
			if(parking_count==1)
			{
				yellow_parkings[4].SetActive(false);
				red_parkings[4].SetActive(true);
				alert.SetActive(true);
				for(int i=0;i<3;i++)
				{
					
					canvas_controls[i].SetActive(false);		
				}

					GameObject.FindWithTag("GameController").GetComponent<GamePlayUIController>().gameControls.transform.GetChild(0).gameObject.SetActive(false);
					StartCoroutine("delay");
				
				}
		}
		// This runs on every parking, including the middle stages of levels 4 and 5; delay turns
		// the arrow back on.
		GetComponent<Detection3>().arrow.SetActive(false);
		if(PlayerPrefs.GetInt("LevelNo")!=4 && PlayerPrefs.GetInt("LevelNo")!=5)
		{
			
		yield return new WaitForSeconds(0.5f);
		controller.GetComponent<GamePlayController> ().Win ();
			GetComponent<Rigidbody>().isKinematic=true;
		parking_count=0;
		Time.timeScale=0f;
		}
	}
	/// <summary>
	/// Five seconds after level 4's first parking, this gives back control. It hides the alert,
	/// shows again the control child hidden in win, sends again_change to the camera, moves the
	/// hurdles from set 1 to set 2 and resets health_bar's x scale to 1.
	/// </summary>
	IEnumerator delay()
	{
		yield return new WaitForSeconds(5f);
		alert.SetActive(false);
				GameObject.FindWithTag("GameController").GetComponent<GamePlayUIController>().gameControls.transform.GetChild(0).gameObject.SetActive(true);
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("again_change");
				GetComponent<VehicleControl>().gear_pointArrow.SetActive(true);
				ambulance_new.SetActive(true);
				GetComponent<Detection3>().reference2.SetActive(false);
				
				GetComponent<Detection3>().user_btn.SetActive(true);
				hardles1.SetActive(false);
				hardles2.SetActive(true);
				GetComponent<Detection3>().arrow.SetActive(true);
				canvas_controls[3].SetActive(true);
				parking_last_level4.SetActive(true);
		
				GetComponent<Detection3>().health_bar.transform.localScale=new Vector3(1f,GetComponent<Detection3>().health_bar.transform.localScale.y,GetComponent<Detection3>().health_bar.transform.localScale.z);
				health.gameObject.SetActive(true);
				// This is true when parking_count is still 1, as after level 4's first parking; it
				// then hides the arrow that was turned on above.
				if(parking_count==1)
				{
					parking.SetActive(false);
					GetComponent<Detection3>().arrow.SetActive(false);
					transform.GetChild(7).gameObject.SetActive(false);
				}
				

	}
	/// <summary>
	/// Level 5's first pause: spot 5 turns red at once, and five seconds later control, the camera
	/// view and the gauge come back while the hurdles move from set 0 to set 1.
	/// </summary>
	IEnumerator delay2()
	{
		yellow_parkings[5].SetActive(false);
		red_parkings[5].SetActive(true);
		yield return new WaitForSeconds(5f);
		alert.SetActive(false);
		GameObject.FindWithTag("MainCamera").SendMessageUpwards("again_change");
		GetComponent<VehicleControl>().gear_pointArrow.SetActive(true);
		GetComponent<Detection3>().reference2.SetActive(false);
		ambulance_new.SetActive(true);
		GameObject.FindWithTag("GameController").GetComponent<GamePlayUIController>().gameControls.transform.GetChild(0).gameObject.SetActive(true);
		hardles_level5[0].SetActive(false);
		hardles_level5[1].SetActive(true);
		
		canvas_controls[3].SetActive(true);

		GetComponent<Detection3>().health_bar.transform.localScale=new Vector3(1f,GetComponent<Detection3>().health_bar.transform.localScale.y,GetComponent<Detection3>().health_bar.transform.localScale.z);
		health.gameObject.SetActive(true);
		transform.GetChild(7).gameObject.SetActive(false);

	}
	
	/// <summary>
	/// Level 5's second pause, like delay2 but with alert2, again_change1, control 4, ambulance2
	/// and hurdle sets 1 to 2. It hides children 9 and 10 of ambulance_new, so that object needs at
	/// least 11 children.
	/// </summary>
	IEnumerator delay4()
	{
		yellow_parkings[6].SetActive(false);
		red_parkings[6].SetActive(true);

		yield return new WaitForSeconds(5f);
		alert2.SetActive(false);
		GameObject.FindWithTag("MainCamera").SendMessageUpwards("again_change1");
		GetComponent<VehicleControl>().gear_pointArrow.SetActive(true);
		GetComponent<Detection3>().reference2.SetActive(false);
		canvas_controls[4].SetActive(true);
		ambulance2.SetActive(true);
		GameObject.FindWithTag("GameController").GetComponent<GamePlayUIController>().gameControls.transform.GetChild(0).gameObject.SetActive(true);
		hardles_level5[1].SetActive(false);
		hardles_level5[2].SetActive(true);
		ambulance_new.transform.GetChild(10).gameObject.SetActive(false);
		ambulance_new.transform.GetChild(9).gameObject.SetActive(false);
		health.SetActive(true);
	}
	/// <summary>
	/// Only a collider named front_collider counts; entering sets the shared start flag that Update
	/// reads.
	/// </summary>
	public  void OnTriggerEnter(Collider col)
	{
	

		
				if(col.collider.name == "front_collider")
				{
						start=true;
				}
	}
		
	
	public void OnTriggerExit(Collider col)
	{

		if(col.collider.name == "front_collider")
	{
		
			start=false;
		}

	}
	
}
