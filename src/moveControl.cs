/*
 * Records the vehicle's recent history and rewinds it. In each running frame, Update appends the
 * position, rotation, remaining level time and Detection3.health1 to four parallel lists and
 * advances finalIndex. After lftprs sets prslftbtn, Update steps finalIndex back one record per
 * frame and restores each value, until finalIndex meets startIndex. At that point it pauses the
 * game, turns off the camera effects and enables the health bar for five seconds through dealay2.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class moveControl : MonoBehaviour
{
    public Detection3 health;
    public float timer;
    public GameObject failDialog;
    public GameObject crashDia;

    private List<float> TimeRecord;
    private List<float> Health;
    private List<Vector3> listPosition;
    private List<Quaternion> listRotation;
    private int finalIndex;
    private int startIndex;
    public static bool prs = false;
    public static bool once=false;
    public static bool prslftbtn = false;

    public health_bar health_bar;

	void Start()
	{
		listPosition = new List<Vector3>();
		listRotation = new List<Quaternion>();
		TimeRecord = new List<float>();
		Health = new List<float>();
		once = true;
	}
	
	void Update()
	{
		if (Time.timeScale != 0 && GamePlayUIController.isStart)
		{
			// Once timer reaches 0, startIndex advances in step with finalIndex, so the rewind
			// window stays at the frames recorded while timer was positive; for example, timer 10
			// at 60 fps keeps about 600 records.
			if (timer <= 0)
			{
				startIndex++;
			}
			timer -= Time.deltaTime;
			listPosition.Add (transform.position);
			listRotation.Add (transform.rotation);
			TimeRecord.Add(TimeController.timeToCompleteLevel);
			
			Health.Add (Detection3.health1);
			
			
			finalIndex++;
		}
		if (prslftbtn)
		{
			once = false;
			if (finalIndex != startIndex)
			{
				finalIndex--;
				
				transform.rotation = listRotation[finalIndex];
				transform.position = listPosition[finalIndex];
				TimeController.timeToCompleteLevel = TimeRecord [finalIndex];
				Detection3.health1 = Health [finalIndex];
				
				
				// health1 is written straight into the bar's x scale, so health is kept in scale
				// units.
				health.GetComponent<Detection3>().health_bar.transform.localScale = new Vector3( Detection3.health1, health.GetComponent<Detection3>().health_bar.transform.localScale.y, health.GetComponent<Detection3>().health_bar.transform.localScale.z );
				health.GetComponent<Detection3>().health_bar.SetActive(true);
				
				
			}
			else
			{
				
				prslftbtn = false;
				
				// Resetting timer to 10 holds startIndex still for ten seconds while the rewind
				// window refills.
				timer = 10;
				
				GameObject.FindWithTag("GameController").transform.GetComponent<GamePlayUIController>().OnButtonPause();
				GameObject.FindWithTag("MainCamera").GetComponent<CameraShake>().enabled = false;
				GameObject.FindWithTag("MainCamera").GetComponent<iTween>().enabled = false;
				
				GameObject.FindWithTag("GameController").transform.GetComponent<GamePlayUIController>().allPanels.transform.GetChild(9).gameObject.SetActive(false);

				health_bar.GetComponent<health_bar>().enabled = true;

				// Started by name, so this string must match the coroutine's name exactly.
				StartCoroutine("dealay2");
				
			}
		}
	}
	public void lftprs()
	{
		prslftbtn = true;
		GameObject.FindWithTag("GameController2").transform.GetComponent<GamePlayController>().allPanels.transform.GetChild(6).gameObject.SetActive(false);
		failDialog.SetActive(false);
		crashDia.SetActive(false);
		Debug.Log(health.GetComponent<Detection3>().health_bar.transform.localScale.x);
		
		GameObject.FindWithTag("MainCamera").GetComponent<CameraShake>().enabled = true;
		// Child 9 stays visible during the rewind and is hidden again when the rewind finishes.
		GameObject.FindWithTag("GameController").transform.GetComponent<GamePlayUIController>().allPanels.transform.GetChild(9).gameObject.SetActive(true);
		
		GameObject.FindWithTag("PBus").transform.GetComponent<VehicleControl>().gearSlider.value = 0;
		GetComponent<Detection3>().decrement.SetActive(false);
		GetComponent<Detection3>().decrement2.SetActive(false);
	}

	IEnumerator delay()
	{

		yield return new WaitForSeconds(9);
		GameObject.FindWithTag("MainCamera").GetComponent<TweenRotation>().enabled = false; 
		
	}
	
	IEnumerator dealay2()
	{
		yield return new WaitForSeconds(5);
		health_bar.GetComponent<health_bar>().enabled = false;
	}
}
