/*
 * Plays a crash sound on every collision. When contact ends with anything not tagged Passenger, it
 * subtracts 10 from ParkingInside.points, shows the minus indicator for 1 s and deals 2 damage.
 * The health bar fills to health/100, and at 2 damage per hit, 50 such exits empty it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class HurdleDetection : MonoBehaviour 
{
	public AudioClip crashS;

	public Image healthBar;
	public GameObject minus;



	private int truckNo;
	
	private int health = 100;
	private int maxHealth = 100;


	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void OnCollisionEnter(Collision col)
	{
		
		audio.PlayOneShot (crashS);
	}
	
	public void OnCollisionExit(Collision col)
	{
		if(col.transform.tag != "Passenger")
		{
			ParkingInside.points -= 10;
			minus.gameObject.SetActive(true);
			minus.transform.GetComponent<Animation>().enabled=true;
			Hit(2);
			StartCoroutine (WWait ());
		}
	}

	IEnumerator WWait()
	{
		yield return new WaitForSeconds (1f);
		minus.gameObject.SetActive(false);
		minus.transform.GetComponent<Animation>().enabled=false;
	}
	public void OnRefreshBtn()
	{
		// Lifts the object 3 units straight up.
		transform.position = new Vector3 (transform.position.x, transform.position.y + 3.0f, transform.position.z);
	}



		
	
	public void Hit(int damage)
	{
		health = health - damage;
		healthBar.fillAmount = (float)health/maxHealth;
		// Because 100 minus multiples of 2 lands exactly on 0, this equality check is reached, and
		// the level then fails.
		if (health == 0) 
		{
			GameObject.FindWithTag("GameController2").GetComponent<GamePlayController>().Failed();
		}
	}

}
