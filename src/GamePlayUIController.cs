/*
 * Runs the in-level interface. On start it freezes game time, hides the driving controls and types
 * the level's mission text onto a panel one character at a time; Play unfreezes time and shows the
 * controls. Panels under allPanels are addressed by child index (0 pause, 4 mission, 5
 * instruction). Level, unlocked level, selected vehicle and money are re-read from PlayerPrefs
 * every frame, which is where ShowControls gets busNo. Restart and next level reload the scene and
 * zero the static ParkingInside counters.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GamePlayUIController : MonoBehaviour
{

	int lvlNo;
	int unLockedLvl;
	int busNo;
	/// <summary>
	/// Index of the next mission character to append; it is reset to 0 only in OnButtonNextLevel.
	/// </summary>
	int l;

	public GameObject busControls;
	public GameObject gameControls;
	public GameObject allPanels;
	public GameObject lvlsImages;
	public GamePlayController gpc;
	public AudioClip clip;
	
	public AudioSource audioSource;
	public TimeController tc;
	
	public SetAllForLevels scriptSetAll;
	public Text missionText;
	public Text insText;
	public Text pointsText;

	public bool isMissionTyping;
	public bool isPaused;

	/// <summary>
	/// OnButtonPlay sets both flags to true, and nothing in this class sets them back to false;
	/// being static, they keep their values across scene reloads.
	/// </summary>
	public static bool isTime=false;
	public  static bool isStart;
			    


	public AudioClip btnPress;

	public string mission1 ;


	void Awake()
	{
		MoPubAds.hideBanner ();
		MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);
	}


	// Use this for initialization
	void Start ()
	{
		Starter ();
	}

	public void Starter()
	{
		lvlNo = PlayerPrefs.GetInt ("LevelNo");
		unLockedLvl = PlayerPrefs.GetInt ("unLockedLevel");
		// A time scale of 0 halts scaled-time gameplay until Play is pressed, so the typing
		// coroutine has to count real time.
		Time.timeScale = 0;


		HideControls ();

		allPanels.transform.GetChild (4).gameObject.SetActive(true);
		missionText.gameObject.SetActive (true);


		// Levels 1 to 3 share a message. For a level outside 1 to 5, the mission panel opens but
		// no typing starts.
		if (lvlNo == 1) 
		{
			mission1 = "Drive your ambulance and park it accurately on the highlighted parking spot";
			
			StartMissionMessage (0.1f, mission1);
			
		}
		if (lvlNo == 2) 
		{
			mission1 = "Drive your ambulance and park it accurately on the highlighted parking spot";
			
			StartMissionMessage (0.1f, mission1);
			
		}
		if (lvlNo == 3) 
		{

			mission1 = "Drive your ambulance and park it accurately on the highlighted parking spot";
			
			StartMissionMessage (0.1f, mission1);
			
		}
		if (lvlNo == 4) 
		{

			mission1 = "Drive and park two ambulances on two different highlighted parking spots one by one";
			
			StartMissionMessage (0.1f, mission1);
			
		}
		if (lvlNo == 5) 
		{

			mission1 = "Drive and park three ambulances on three different highlighted parking spots one by one";
			
			StartMissionMessage (0.1f, mission1);
			
		}


		PlayerPrefs.SetInt ("end_levelMoney", 0);
		Debug.Log (PlayerPrefs.GetInt ("end_levelMoney"));
	}



	public void StartMissionMessage (float showtime, string str)
	{
		// This stops any earlier typing chain, and every other coroutine on this component, before
		// a new one starts. Clearing the flag lets the new chain pass its check.
		StopAllCoroutines ();
		isMissionTyping = false;
		StartCoroutine (MissionCorutine (showtime,str));
	}




	/// <summary>
	/// Each pass waits t seconds of real time, as Starter has frozen time until Play, adds one
	/// character, then starts itself again. The chain stops once missionOne sets isMissionTyping.
	/// </summary>
	IEnumerator MissionCorutine(float t,string str)
	{
		
		if (!isMissionTyping)
		{	
			float end = Time.realtimeSinceStartup + t;
			while (Time.realtimeSinceStartup < end) yield return null;
			audioSource.audio.PlayOneShot(clip);
			
			missionOne (str);
			
			StartCoroutine (MissionCorutine(t,str));
		}
		
	}

	public void missionOne(string st)
	{
		// Each call appends one character. The call after the last character sets the flag that
		// ends the chain, so an 80-character message at 0.1 s per character takes about 8 s.
		if (l < st.Length) 
		{
			missionText.text = missionText.text + mission1[l];
			l++;
		}
		else
		{
			isMissionTyping = true;
		}
	}

	public void OnButtonPlay()
	{

		audio.PlayOneShot (btnPress);
		Time.timeScale = 1;
		StopAllCoroutines ();
		// Play clears whatever has been typed so far.
		missionText.text = string.Empty;
		
		allPanels.transform.GetChild (4).gameObject.SetActive(false);
		missionText.gameObject.SetActive (false);
		ShowControls ();
		isTime=true;
		isStart=true;
	}

	
	
	// Update is called once per frame
	void Update ()
	{
		lvlNo = PlayerPrefs.GetInt ("LevelNo");
		
		busNo = PlayerPrefs.GetInt ("BusNo");

		unLockedLvl = PlayerPrefs.GetInt ("unLockedLevel");
		// The level number is 1-based, so level 1 activates child 0 of lvlsImages.
		lvlsImages.transform.GetChild (lvlNo - 1).gameObject.SetActive (true);
		// While paused, Escape is ignored, so pressing it again does not re-pause.
		if (!isPaused && Input.GetKeyUp (KeyCode.Escape))
		{
			OnButtonPause();
		}
		
		pointsText.text = PlayerPrefs.GetInt ("PocketMoney").ToString();

		

	}
	


	public void OnButtonMainMenu ()
	{
		audio.PlayOneShot (btnPress);
		Time.timeScale = 1;
		Application.LoadLevel("MainMenu");
	}

	/// <summary>
	/// This closes the instruction panel that ShowInsText opened and restores time and controls.
	/// </summary>
	public void OnBtnOk()
	{
		allPanels.transform.GetChild (5).gameObject.SetActive(false);
		Time.timeScale = 1;
		insText.text =  string.Empty;
		
		ShowControls ();
	}

	public  void ShowInsText(string ins)
	{
		allPanels.transform.GetChild (5).gameObject.SetActive(true);
		Time.timeScale = 0;
		insText.text = ins;
		HideControls();
	}

	public void OnButtonNextLevel()
	{
		// Level 5 is the last one; from it the button leads to LevelSelection.
		if(lvlNo != 5)
		{
			// The stored level is incremented before the reload, so Starter in the reloaded scene
			// reads the new number.
			PlayerPrefs.SetInt ("LevelNo",PlayerPrefs.GetInt ("LevelNo")+1);
			
			audio.PlayOneShot (btnPress);
			
			Application.LoadLevel (Application.loadedLevel);			
			
			for (int i = 0; i< 6; i++) 
			{
				allPanels.transform.GetChild (i).gameObject.SetActive (false);
			}
			
			Time.timeScale = 1;
			
			// These are statics and are not reset by the reload, so they are zeroed here.
			ParkingInside.x = 0;
			ParkingInside.y = 0;
			ParkingInside.a = 0;
			ParkingInside.points = 0;
			l=0;
		}
		else
		{
			Application.LoadLevel ("LevelSelection");
		}
	}


	
	public void OnButtonPause()
	{
		MoPubAds.showBanner ();
		audio.PlayOneShot (btnPress);
		Time.timeScale = 0;
		isPaused = true;
		allPanels.transform.GetChild (0).gameObject.SetActive(true);
		HideControls();
	}
	
	public void OnButtonResumeLevel()
	{
		MoPubAds.hideBanner ();
		audio.PlayOneShot (btnPress);
		Time.timeScale = 1;
		isPaused = false;
		allPanels.transform.GetChild (0).gameObject.SetActive(false);
		
		ShowControls ();
	}
	
	public void OnButtonRestartLevel()
	{
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
		Application.LoadLevel (Application.loadedLevel);			
		
		Time.timeScale = 1;
		ParkingInside.x = 0;
		ParkingInside.y = 0;
		ParkingInside.a = 0;
		ParkingInside.points = 0;
		// Restart also zeroes the "pod" and end-of-level money preferences.
		PlayerPrefs.SetInt ("pod", 0);
		audio.PlayOneShot (btnPress);
		PlayerPrefs.SetInt ("end_levelMoney", 0);
	}
	
	
	public void ShowControls()
	{
		
		// All four vehicle control sets are hidden first. busNo then enables one of them, so it is
		// expected to be in the range 0 to 3.
		for(int i = 0; i<4; i++)
		{
			busControls.transform.GetChild (i).gameObject.SetActive (false);
		}
		
		busControls.transform.GetChild (busNo).gameObject.SetActive (true);
		gameControls.gameObject.SetActive (true);	
	}
	
	public void HideControls()
	{
		for(int i = 0; i<4; i++)
		{
			busControls.transform.GetChild (i).gameObject.SetActive (false);
		}
		
		gameControls.gameObject.SetActive (false);
	}
	
}
