/*
 * The door button toggles the door open or closed. Opening plays the open clip and, by the onBoard
 * flag copied from PassengerDetection each frame, calls Load or an unload method on the
 * LoadPassengers entry for the level. Closing plays the close clip, hides the button and, one
 * second later, re-enables VehicleCamera, physics and audio.
 */
using UnityEngine;
using System.Collections;

public class BusDoorOpenClose : MonoBehaviour {

	public LoadPassengers[] scriptLP;
	
	
	public GameObject btnDoor;
	Animation anim;
	public AnimationClip oPenAnim;
	public AnimationClip closeAnim;
	
	bool pressed;
	bool onBoard;
	int lvlNo;

	void Start () {

		lvlNo = PlayerPrefs.GetInt("LevelNo");
	
		if(!anim) {
			
			anim = gameObject.GetComponentInChildren<Animation>();
		}
	}
	
	
	void Update () {
		
		onBoard = PassengerDetection.onBoard;
		
	}
	
	public void OnBtnDoor(){
		
		if(!pressed) {
			
			OpenDoor();
		}
		else{
			CloseDoor();
		}
	}
	
	public void OpenDoor() {
		
		anim.Play(oPenAnim.name);
		
		pressed = true;
		
		if(!onBoard) {
			
			// The level number is 1-based, so level 1 uses scriptLP[0].
			scriptLP[lvlNo-1].Load();
			
		}
		else if(onBoard){
			// Only level 4 with ParkingInside.a equal to 1 uses UUnLoad; other onboard cases use
			// UnLoad.
			if(lvlNo == 4 && ParkingInside.a == 1) {

				scriptLP[lvlNo-1].UUnLoad();
			}
			else {

				scriptLP[lvlNo-1].UnLoad();

			}

		}
	}
	
	public void CloseDoor () {

		if (lvlNo == 4 && ParkingInside.y == 2) {
			
			anim.Play (closeAnim.name);
			
			pressed = false;
			
			btnDoor.gameObject.SetActive (false);
			
			StartCoroutine (WWait ());

		} 
		else {

			anim.Play(closeAnim.name);

			pressed = false;

			btnDoor.gameObject.SetActive(false);

			StartCoroutine(WWait());
						
		}

	}
	
	IEnumerator WWait(){
		
		yield return new WaitForSeconds(1.0f);
		
		GameObject.FindWithTag("MainCamera").transform.GetComponent<VehicleCamera>().enabled = true;
		
		GetComponent<Rigidbody>().isKinematic = false;	
		
		GetComponent<AudioSource>().enabled = true;
		
	}
}
