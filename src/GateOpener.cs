/*
 * Swings this object about its local X axis, easing each frame toward angle x while open and
 * toward angle y while closed. OnBtnGate hides the gate button, uses one to choose the direction,
 * and stretches the Z scale by 0.3 on opening or shrinks it on closing. WWait shows the button
 * again 2.5 s later.
 */
using UnityEngine;
using System.Collections;

public class GateOpener : MonoBehaviour
{

	public GameObject btnGate;
	public bool open;
	public bool close;	
	public float x;
	public float y;
	
	public float smooth = 2.0f;
	public bool one = true;
	
	// Use this for initialization
	void Start ()
	{
		one = true;
	}

	
	// Update is called once per frame
	void Update () 
	{
		
		if(open==true)
		{
			Debug.Log ("in rot");

			Quaternion target = Quaternion.Euler(x, 0, 0);
			// The blend factor is deltaTime times smooth; at 60 fps and smooth 2 that is about
			// 0.033 of the remaining angle per frame.
			transform.localRotation = Quaternion.Slerp(transform.localRotation, target, Time.deltaTime * smooth);
			StartCoroutine (WWait ());
			one = false;
		}
		
		if(close==true)
		{
			
			Quaternion target = Quaternion.Euler(y, 0,0);
			transform.localRotation = Quaternion.Slerp(transform.localRotation, target, Time.deltaTime * smooth);
			StartCoroutine (WWait ());
			one = true;
		}
	}

	IEnumerator WWait()
	{
		yield return new WaitForSeconds (2.5f);
		btnGate.gameObject.SetActive (true);
	}
	
	public void OnBtnGate()
	{
		btnGate.gameObject.SetActive (false);

		if (one == true) 
		{
			close = false;
			open = true;

			transform.localScale += new Vector3(0f,0f,0.3f);
		}
		if (one == false) 
		{
			open = false;
			close = true;

			transform.localScale -= new Vector3(0f,0f,0.3f);
		}


	}	
	
}
