using UnityEngine;

public class PassengerDetection : MonoBehaviour {

	public static bool onBoard;
	// Use this for initialization
	void Start () {

		// The static flag is reset on every start, so boarding from a previous level does not
		// carry over.
		onBoard = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Passenger")
		{
			Debug.Log(col.gameObject.name);
			col.gameObject.SetActive(false);
			onBoard=true;
		}	

	}


}
