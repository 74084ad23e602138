/*
 * Sets up the level chosen in LevelNo and ends it. Starter picks the skybox, rain, lights and bay
 * counter by level number, and enables only that level's child under levelObjects. Update keeps
 * the bay counter text in step with car_detection.parking_count. Win and Failed show the result
 * panel, pause time, show the interstitial ad loaded in Awake, record the time and reset the bay
 * count. Win also unlocks the next level and pays out coins.
 */
using UnityEngine;
using UnityEngine.UI;
public class GamePlayController : MonoBehaviour 
{
	int lvlNo;
	int unLockedLvl;
	public GameObject allPanels;
	public GameObject levelObjects;
	public GamePlayUIController gpuiScript;
	public AudioClip failSound;
	public AudioClip winSound;
	public Text pointsText;
	public Text Total_Money;
	public GameObject light;
	public GameObject rainParticle;
	public static float Score= 0;
	public static int points2=0;
	public TextMesh reward;
	public float reward_money;
	public Material day_skybox;
	public Material night_Skybox;
	public Text parking_count;
	public GameObject[] rewind_btns;
	public GameObject light_btn;
    
    
    

	void Awake()
	{
		MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);
	}
	void Start () 
	{
		Starter();
	}
	
	public void Starter()
	{
		lvlNo = PlayerPrefs.GetInt("LevelNo");
		unLockedLvl = PlayerPrefs.GetInt("LevelOpen");
		car_detection.parking_count=0;
		// GetInt returns 0 when LevelNo was never stored, so it is set to 1 and the scene reloads,
		// which sets the level up.
		if(lvlNo == 0)
		{
			PlayerPrefs.SetInt("LevelNo",1);
			Application.LoadLevel(Application.loadedLevel);
			return;
		}
		if(lvlNo == 1 || lvlNo == 2 || lvlNo == 3)
		{
			RenderSettings.skybox = day_skybox;
			light_btn.SetActive(false);
		}
		if(lvlNo == 4)
		{
			RenderSettings.skybox = night_Skybox;
			rainParticle.gameObject.SetActive(true);
			light.SetActive(false);	
			parking_count.gameObject.SetActive(true);
			showTwoBays = true;
			light_btn.SetActive(true);
		}
		if(lvlNo == 5)
		{
			RenderSettings.skybox = night_Skybox;
			rainParticle.gameObject.SetActive(true);
			light.SetActive(false);
			parking_count.gameObject.SetActive(true);
			showThreeBays = true;
			light_btn.SetActive(true);
		}
		// levelObjects needs at least five children, and level n enables child n-1; for example,
		// level 4 turns on child 3.
		for(int i=0 ; i< 5; i++)
		{
			levelObjects.transform.GetChild(i).gameObject.SetActive(false);
		}
		levelObjects.transform.GetChild(lvlNo-1).gameObject.SetActive(true);

		// Restores normal time, which Win, Failed and Detection3's delay5 set to 0.
		Time.timeScale = 1;
	}
	bool showTwoBays;
	bool showThreeBays;
	void  Update()
	{
		if(showTwoBays)
		{
			parking_count.text = car_detection.parking_count+"/2";
			// The text is written before the reset, so reaching 3 shows 3/2 for one frame before
			// the next frame shows 0/2.
			if(car_detection.parking_count ==3)
			{
				car_detection.parking_count=0;
			}
		}
		if(showThreeBays)
		{
			parking_count.text = car_detection.parking_count+"/3";
			if(car_detection.parking_count ==4)
			{
				car_detection.parking_count=0;
			}
		}
		if(lvlNo == 1 || lvlNo == 2|| lvlNo == 3|| lvlNo == 4|| lvlNo == 5)
		{
			if(!moveControl.once)
			{
				rewind_btns[0].SetActive(false);
				rewind_btns[1].SetActive(false);
			}
		}
		
	}
	public void Win()
	{
		Debug.Log("in win");
		audio.PlayOneShot(winSound);
		allPanels.transform.GetChild(2).gameObject.SetActive(true);
		gpuiScript.HideControls();
		Time.timeScale = 0;
		// Unlocks only when the furthest unlocked level is beaten: with LevelOpen at 3, winning
		// level 3 opens level 4, while replaying level 2 changes nothing.
		if(lvlNo == unLockedLvl)
		{
			PlayerPrefs.SetInt("LevelOpen",PlayerPrefs.GetInt("LevelOpen")+1);
		}
		MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
		
		Debug.Log(PlayerPrefs.GetInt("PocketMoney"));
		// The saved total gains 60, on top of the charges Detection3 already took from it.
		PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney")+60);
		Debug.Log(PlayerPrefs.GetInt("PocketMoney"));
		Detection3.pocket_money=60;	
		// end_levelMoney holds the negative sum of collision charges, so the 60-coin bonus is
		// added to it; two car hits leave -20, giving a reward of 40.
		PlayerPrefs.SetInt("end_levelMoney",PlayerPrefs.GetInt("end_levelMoney")+Detection3.pocket_money);
		Debug.Log(PlayerPrefs.GetInt("end_levelMoney"));
		pointsText.gameObject.SetActive (true);	
		
		reward_money=PlayerPrefs.GetInt("end_levelMoney");
		
		Debug.Log("reward " + reward_money.ToString());
		pointsText.text = "Reward ="+ reward_money.ToString()+" Coins";
		Total_Money.text = "Total Money ="+ PlayerPrefs.GetInt("PocketMoney").ToString()+ " Coins";
		GetComponent<TimeController>().timerecorded11();
		car_detection.parking_count=0;
	
	}
	public void Failed()
	{
		Debug.Log("in Fail");
		audio.PlayOneShot(failSound);
		allPanels.transform.GetChild(1).gameObject.SetActive(true);
		gpuiScript.HideControls();
		MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
		Time.timeScale = 0;
		GetComponent<TimeController>().timerecorded11();
		car_detection.parking_count=0;
		
	}
}
