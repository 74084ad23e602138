/*
 * Counts buses parked in a sequence of slots. Each PBus entering the trigger is frozen at resetPos
 * and scores 100. After a two-second plus animation it advances to the next slot in tpark, or
 * after the last slot hands the score to GamePlayController and resets. The counters are static,
 * so all instances share them and other scripts read y and a.
 */
using UnityEngine;
using System.Collections;

public class ParkingInside : MonoBehaviour {
    public GameObject[] tpark;
	public GameObject resetPos,plus;

	public GamePlayController gpc;
	static public int x = 0;
	static public int y = 0,points=0;
	static public int a=0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter(Collider col)
	{
        if (col.gameObject.tag == "PBus")
        {
            Debug.Log(col.gameObject.name);
            col.gameObject.GetComponent<Rigidbody>().isKinematic = true;


            col.gameObject.transform.position = resetPos.transform.position;

            col.gameObject.transform.rotation = resetPos.transform.rotation;

            col.gameObject.GetComponent<AudioSource>().enabled = false;


            y++;
            points += 100;
            StartCoroutine(WWait());
            Debug.Log("y is " + y + "point " + points);


        }
	}

	IEnumerator WWait()
	{
        
		yield return new WaitForSeconds(1f);
        plus.gameObject.SetActive(true);
        plus.transform.GetComponent<Animation>().enabled = true;
		yield return new WaitForSeconds(1f);
        plus.gameObject.SetActive(false);
        plus.transform.GetComponent<Animation>().enabled = false;
		SetParking();
		GameObject.FindWithTag ("MainCamera").transform.GetComponent<BusStopCamPosition> ().Parked ();
	}

	void SetParking() {
		
		
		
		// With three slots, parks one and two move the active slot from 0 to 1 and 1 to 2, and
		// park three makes y equal 3 and resets, so x+1 stays in range.
		if (y == tpark.Length)
		{
			Debug.Log("Parked");
		    y = 0;
			x = 0;
			a = 1;
			GamePlayController.points2=points;
            points = 0;

		}
		else
		{
			tpark[x].gameObject.SetActive(false);
			tpark[x+1].gameObject.SetActive(true);
			x++;
			Debug.Log(")");
		}
	}

}
