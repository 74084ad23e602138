/*
 * Runs the camera side of stopping a bus. Once Parked is called, it waits, turns off the
 * VehicleCamera follow and shifts the camera aside. It then shows either the door button for the
 * bus chosen in BusNo or, on levels 3 and 5, the fuel button and bar. Pressing fuel fills the bar
 * in Update, and a second later FinishFueling hides the fuel UI and hands control back to the
 * camera and the bus tagged PBus. Level and bus numbers are read from PlayerPrefs once, in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class BusStopCamPosition : MonoBehaviour 
{
	int lvlNo;
	int busNo;
	public GameObject[] btnGate;
	public GameObject btnFuel;
	public GameObject fuelColL3;
	public GameObject fuelColL5;
	public Image fuelBar;
	public GameObject fuelBarBG;
	bool clicked;
	void Start () 
	{
		lvlNo = PlayerPrefs.GetInt("LevelNo");
		busNo = PlayerPrefs.GetInt("BusNo");
	}
	void Update()
	{
		// Starting from empty, the bar reaches about 63% in the one second before FinishFueling
		// hides it, since the gap to full shrinks by roughly a factor of e each second.
		if(clicked)
		{
			// Each frame the bar moves the deltaTime share of the way left to full.
			fuelBar.fillAmount = Mathf.Lerp(fuelBar.fillAmount,1,Time.deltaTime);		
		}
		// ParkingInside.y == 1 reveals the fuel-station colliders on levels 3 and 5, and this is
		// checked again every frame.
		if(lvlNo == 3 && ParkingInside.y == 1)
		{
			fuelColL3.gameObject.SetActive(true);
		}
		if(lvlNo == 5 && ParkingInside.y == 1)
		{
			fuelColL5.gameObject.SetActive(true);
		}


	}
	public void OnBtnFuel()
	{
		clicked = true;
		StartCoroutine(FinishFueling());
	}
	public void Parked ()
	{
		if(lvlNo == 3  || lvlNo == 5)
		{
			if(ParkingInside.y == 2)
			{

				// Only y == 2 on levels 3 and 5 leads to fueling; every other case goes straight
				// to the doors.
				StartCoroutine(ShowFuelButton());
			}
			else
			{
				StartCoroutine(ShowDoorButton());
			}
		}
		else
		{
			StartCoroutine(ShowDoorButton());
		}
	}

    IEnumerator ShowDoorButton()
    {
        yield return new WaitForSeconds(1);
        GetComponent<VehicleCamera>().enabled= false;
        yield return new WaitForSeconds(0.5f);
        this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x+2, this.gameObject.transform.position.y, this.gameObject.transform.position.z-4);
        yield return new WaitForSeconds(0.5f);
        // busNo from PlayerPrefs indexes btnGate, so it must lie within the array.
        btnGate[busNo].gameObject.SetActive(true);
		GameObject.FindWithTag("GameController").transform.GetComponent<GamePlayUIController>().ShowInsText("Open bus doors for tourists.");
		
    }
	IEnumerator ShowFuelButton()
	{

				yield return new WaitForSeconds(1);
				GetComponent<VehicleCamera>().enabled= false;
				yield return new WaitForSeconds(0.5f);
				this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x+2, this.gameObject.transform.position.y, this.gameObject.transform.position.z-4);
				yield return new WaitForSeconds(0.5f);
				btnFuel.gameObject.SetActive(true);
				fuelBarBG.gameObject.SetActive(true);
	}
	IEnumerator FinishFueling()
	{
		yield return new WaitForSeconds(1);
		btnFuel.gameObject.SetActive(false);
		fuelBarBG.gameObject.SetActive(false);
		GameObject.FindWithTag("MainCamera").transform.GetComponent<VehicleCamera>().enabled= true;
		GameObject.FindWithTag("PBus").transform.GetComponent<Rigidbody>().isKinematic= false;
		GameObject.FindWithTag("PBus").transform.GetComponent<AudioSource>().enabled= true;
	}

}
