/*
 * Starts passenger groups moving. Load enables the hoMove and child Animation components of the
 * first group at once. UnLoad and UUnLoad each wait one second in a coroutine, then activate the
 * second or third group and enable the same components.
 */
using UnityEngine;
using System.Collections;

public class LoadPassengers : MonoBehaviour {


	public GameObject[] passengersP1;
	public GameObject[] passengersP2;
	public GameObject[] passengersP3;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void Load()
	{
		for (int i=0; i<passengersP1.Length; i++) {

			// Every passenger needs a hoMove component and an Animation on its first child, or
			// GetComponent returns null and setting enabled throws.
			passengersP1[i].transform.GetComponent<hoMove>().enabled = true;	

			passengersP1[i].transform.GetChild(0).transform.GetComponent<Animation>().enabled = true;	
		}
	}

	public void UnLoad()
	{


		StartCoroutine(SendPassengersP2());
	}
	IEnumerator SendPassengersP2()
	{
		yield return new WaitForSeconds(1f);

		for (int i=0; i<passengersP2.Length; i++) {

			passengersP2[i].gameObject.SetActive(true);
			passengersP2[i].transform.GetComponent<hoMove>().enabled = true;	

			passengersP2[i].transform.GetChild(0).transform.GetComponent<Animation>().enabled = true;	
		}
		
	}
	public void UUnLoad()
	{
		
		
		StartCoroutine(SendPassengersP3());
	}
	IEnumerator SendPassengersP3()
	{
		yield return new WaitForSeconds(1f);
		
		for (int i=0; i<passengersP3.Length; i++) {
			
			passengersP3[i].gameObject.SetActive(true);
			passengersP3[i].transform.GetComponent<hoMove>().enabled = true;	
			
			passengersP3[i].transform.GetChild(0).transform.GetComponent<Animation>().enabled = true;	
		}
		
	}
}
