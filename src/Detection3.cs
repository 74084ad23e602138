/*
 * Handles the player vehicle's collisions and triggers. Touching the ground fails the level. Hits
 * on cars or barriers shrink the health bar and charge coins, both in the saved PocketMoney and in
 * the per-level pocket_money, and fail the level once the bar's x scale reaches zero. Failing goes
 * through delay5, which after half a second calls Failed on the GamePlayController of the
 * GameController2 object and freezes time. Entering the parking trigger snaps the vehicle onto
 * Parking_Ref and stops its physics.
 */
using UnityEngine;
using System.Collections;

public class Detection3 : MonoBehaviour 
{
	public AudioClip failSound1;
	public AudioClip crash;
	GameObject controller;
	public GameObject arrow;
	public GameObject Parking_Ref;
	public GameObject destination;
	public GameObject decrement;
	public GameObject decrement2;
	public GameObject reference2;
	public GameObject destination2;
	public GameObject MESSAGE3;
	public GameObject civilian;
	public GameObject user_btn;
	public GameObject[] Ambulances;
	public GameObject[] arrows;	
	public GameObject health_bar;
	public GameObject destination_main;
	public GameObject gui;
	/// <summary>
	/// Static, so it keeps its value across scene reloads. Start resets it to full.
	/// </summary>
	public static float health1 = 1f;
	private int lifeCount = 5;
	
	
	
	
	public float speed2;
	public bool c;
	public bool d;
	public bool one;
	public bool two;
	/// <summary>
	/// Per-level coin change: Start zeroes it, each hit lowers it, and it is mirrored into
	/// end_levelMoney for the win screen.
	/// </summary>
	public static int pocket_money;	int id;
	
	public GameObject parkingArrow;
	void Start () {

		controller = GameObject.FindWithTag("GameController2");
		
		id = PlayerPrefs.GetInt("BusNo");
		health1 = 1f;
		pocket_money=0;
		PlayerPrefs.SetInt("end_levelMoney",0);
	}
	
	
	void Update () {
		
		
	}
	
	public void OnCollisionEnter(Collision col)
	{
		

		// Any contact with a ground-tagged object fails the level without touching health.
		if(col.gameObject.tag == "ground")
		{

			Debug.Log("Ambulance Hit");

			audio.PlayOneShot(failSound1);
			GameObject.FindWithTag("MainCamera").GetComponent<AudioSource>().enabled=false;

			StartCoroutine("delay5");
			
			
		}
		
		
		float dist1 = .3f;
		if ((col.gameObject.tag == "car"))
		{
			Debug.Log("car collision");
			audio.PlayOneShot(crash);
			// Each hit removes 0.21 of x scale; from 1 it goes to 0.79, 0.58, 0.37, 0.16, then
			// -0.05, so the fifth hit from any mix of cars and barriers fails the level.
			health_bar.transform.localScale = new Vector3(health_bar.transform.localScale.x-.21f,health_bar.transform.localScale.y,health_bar.transform.localScale.z);
			health1-=.21f;
			
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney")-10);
			
			decrement.GetComponent<Animation>().animation.Play("Minus");
			// The Minus animation plays at a quarter of its speed, so it lasts four times as long.
			decrement.GetComponent<Animation>().animation["Minus"].speed=.25f;
			decrement.SetActive(true);	
			
			pocket_money-=10;
			// end_levelMoney is overwritten with the running total rather than added to, giving
			// -10 after one car and -17 after a car and a barrier.
			PlayerPrefs.SetInt("end_levelMoney",pocket_money);			
			if(health_bar.transform.localScale.x<=0){
				health_bar.SetActive(false);
				Debug.Log ("health bar value is =" + health_bar.transform.localScale.x);
				audio.PlayOneShot(failSound1);
				GameObject.FindWithTag("MainCamera").GetComponent<AudioSource>().enabled=false;
				StartCoroutine("delay5");
			}
			
		
		
		}
		
		
		if ((col.gameObject.tag == "barrier"))
		{
			Debug.Log("crash");
			audio.PlayOneShot(crash);
			health_bar.transform.localScale = new Vector3(health_bar.transform.localScale.x-.21f,health_bar.transform.localScale.y,health_bar.transform.localScale.z);
			health1-=.21f;
			
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney")-7);
			
			decrement2.SetActive(true);
			decrement2.GetComponent<Animation>().animation.Play("Minus");
			decrement2.GetComponent<Animation>().animation["Minus"].speed=.25f;
			
			pocket_money-=7;
			PlayerPrefs.SetInt("end_levelMoney",pocket_money);
			Debug.Log(PlayerPrefs.GetInt("end_levelMoney"));
			if(health_bar.transform.localScale.x<=0){
				
				health_bar.SetActive(false);
				Debug.Log ("health bar value is =" + health_bar.transform.localScale.x);
				audio.PlayOneShot(failSound1);
				GameObject.FindWithTag("MainCamera").GetComponent<AudioSource>().enabled=false;				
				StartCoroutine("delay5");
			}
		}
		
		
	}
	
	
	
	public void OnTriggerEnter(Collider col)
	{
		
		
		
		if(col.collider.name == "Ambulance_parking")
		{
			Debug.Log("Ambulance dESTINATION");
			// Only x and z come from Parking_Ref, so the vehicle keeps its own height; kinematic
			// stops physics from moving it off the spot.
			transform.position = new Vector3(Parking_Ref.transform.position.x,transform.position.y,
			                                 Parking_Ref.transform.position.z);
			transform.rotation = Parking_Ref.transform.rotation;		
			transform.rigidbody.isKinematic = true;
			destination.SetActive(false);
			StartCoroutine("delay3");
			
		}
		
		if(col.gameObject.name == "parking arrow")
		{
			parkingArrow.SetActive(true);
		}
		
		
		
	}
	
	
	public void OnPress()
	{GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetLastTarget");	
		destination_main.SetActive(true);
		user_btn.SetActive(false);
	}


	IEnumerator delay5()
	{		
		yield return new WaitForSeconds(0.5f);
		GetComponent<car_detection>().alert.SetActive(false);
		GetComponent<car_detection>().alert2.SetActive(false);
		controller.GetComponent<GamePlayController>().Failed();
		// Runs after Failed, so the vehicle stops moving while the fail panel is shown.
		GetComponent<Rigidbody>().isKinematic =true;
		Time.timeScale=0;
		
	}
	
	
	
	
	
	
}
