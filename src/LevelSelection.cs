/*
 * Drives the level-selection screen. Awake clamps the saved count of unlocked levels to 1..5 and
 * caches it. Each frame, Update shows the coin total, enables that many level buttons and raycasts
 * from the mouse to dispatch a click. Level objects start GamePlay, while the back, unlock,
 * buy-coins and three coin-pack buttons switch panels or scenes. Coins, unlocked levels, the
 * chosen level and the unlock flag live in PlayerPrefs, where other scenes read them.
 */
using UnityEngine;
using System.Collections;

public class LevelSelection : MonoBehaviour
{



	public bool check;
	public GameObject backBtn;
	public GameObject loading;
	public GameObject left, rite, secpart1, secpart2, lev;
	RaycastHit hit;
	public GameObject[] levels;
	public GameObject unlock_btn;
	public GameObject unlock_all_levelsbtn;
	public GameObject unlock_panel;
	public GameObject BuyCoins_panel;
	public GameObject BuyCoins_btn;
	public TextMesh total_coins;
	public int levelOpen;
	public AudioClip bsound;
	private AndroidJavaClass exitClass;
	private AndroidJavaObject exitClassObject;
	public GameObject[] buy_btns;
	int count;

	private void Awake()
	{
		MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);
		Debug.Log(PlayerPrefs.GetInt("LevelOpen"));
		// A missing key reads as 0, so a first run stores 1; a stored 7 is cut back to 5 by the
		// next check.
		if (PlayerPrefs.GetInt ("LevelOpen") <= 0) {
			PlayerPrefs.SetInt ("LevelOpen", 1);
		}
		if(PlayerPrefs.GetInt("LevelOpen")>= 6)
		{
			PlayerPrefs.SetInt("LevelOpen",5);
		}
	// Cached once, so a later change to LevelOpen only shows after the scene loads again.
	levelOpen=	PlayerPrefs.GetInt ("LevelOpen");
	}
	// Use this for initialization
	void Start ()
	{
		MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);

		// The native exit dialog is created only on Android builds; elsewhere both Java fields
		// stay null.
		if (UnityEngine.Application.platform == RuntimePlatform.Android) {
			exitClass = new AndroidJavaClass ("com.unity.exitdialog.MainActivity");
			exitClassObject = exitClass.CallStatic<AndroidJavaObject> ("instance");
			exitClassObject.Call ("CreateExitDialog");
		}
	}


/// <summary>
/// Credits coins by product id: coinbuy6, coinbuy7 and coinbuy8 add 200, 400 and 600; any other id
/// changes nothing.
/// </summary>
public	void PurchaseSuccessful(string id)
	{
		
		if (id == "coinbuy6") {
			PlayerPrefs.SetInt ("PocketMoney",PlayerPrefs.GetInt("PocketMoney")+200);
		}
		if (id == "coinbuy7") {
			PlayerPrefs.SetInt ("PocketMoney",PlayerPrefs.GetInt("PocketMoney")+400);
		}
		if (id == "coinbuy8") {
			PlayerPrefs.SetInt ("PocketMoney",PlayerPrefs.GetInt("PocketMoney")+600);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		total_coins.text = PlayerPrefs.GetInt ("PocketMoney").ToString ();
		if (Input.GetKeyUp(KeyCode.Escape) && UnityEngine.Application.platform == RuntimePlatform.Android) {
			
			UnityEngine.Application.LoadLevel("MainMenu");
		}




		// Runs every frame; levels must hold at least levelOpen entries (at most 5 after the clamp
		// in Awake), or indexing throws.
		for (int i = 0; i < levelOpen; i++) {
			levels[i].GetComponent<BoxCollider> ().enabled = true ;
			levels[i].GetComponent<SpriteRenderer>().enabled = false;

		}
		
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		if (check && Input.GetMouseButtonDown(0)) {
			audio.PlayOneShot(bsound);

			// Anything hit that is not one of the listed buttons is taken as a level, and its
			// object name must parse as an integer or int.Parse throws; a collider named 3 stores
			// LevelNo 3.
			if (hit.collider != null && hit.collider.gameObject != backBtn && hit.collider.gameObject != unlock_all_levelsbtn && hit.collider.gameObject !=unlock_btn && hit.collider.gameObject != BuyCoins_btn && hit.collider.gameObject != buy_btns[0] && hit.collider.gameObject != buy_btns[1] && hit.collider.gameObject != buy_btns[2]) {
				
				loading.SetActive(true);
				int i=	int.Parse(hit.collider.name);
				PlayerPrefs.SetInt("LevelNo",i);
				UnityEngine.Application.LoadLevel("GamePlay");

			}
			if (hit.collider.gameObject == backBtn) {
				audio.PlayOneShot(bsound);
				UnityEngine.Application.LoadLevel("VehicleSelection");
			}
			if(hit.collider.gameObject == unlock_btn )
			{
				
				// The checks below only switch this button on at 800 coins or more, so the
				// deduction keeps the balance from going negative.
				PlayerPrefs.SetInt("LevelOpen",5);
				PlayerPrefs.SetInt ("PocketMoney", PlayerPrefs.GetInt ("PocketMoney") - 800);
				Debug.Log("open all levels");
				unlock_panel.SetActive(false);
				UnityEngine.Application.LoadLevel("MainMenu");
				// count starts at 0 in each scene instance, so remove_adds is stored as 1 here,
				// which the unlock-all branch reads to stop offering the unlock panel.
				count++;
				PlayerPrefs.SetInt("remove_adds",count);
				Debug.Log(PlayerPrefs.GetInt("remove_adds"));
				
			}
			if(hit.collider.gameObject == BuyCoins_btn)
			{
				unlock_panel.SetActive (false);
				BuyCoins_panel.SetActive(true);
			}
			if(hit.collider.gameObject == unlock_all_levelsbtn )
			{
				Debug.Log("g");
				// With remove_adds at 1 or more the unlock panel stays closed and this button's
				// collider is turned off, so later clicks on it miss.
				if(PlayerPrefs.GetInt("remove_adds") < 1)
				{
				unlock_panel.SetActive(true);
				}
				if(PlayerPrefs.GetInt("remove_adds") >= 1)
				{
					unlock_all_levelsbtn.GetComponent<BoxCollider>().enabled = false;
					backBtn.GetComponent<BoxCollider>().enabled = true;
					Debug.Log(PlayerPrefs.GetInt("remove_adds"));
				}
				if(PlayerPrefs.GetInt ("PocketMoney") < 800)
					{
					
						unlock_btn.SetActive(false);
					}
					
				else if(PlayerPrefs.GetInt ("PocketMoney") >= 800)
					{
						unlock_btn.SetActive(true);
					}
			}
			// Coins are credited only through PurchaseSuccessful; each pack button here just swaps
			// the coin panel for the unlock panel and shows unlock_btn again if the balance
			// reaches 800.
			if(hit.collider.gameObject == buy_btns[0])
			{
				Debug.Log("first");
				BuyCoins_panel.SetActive(false);
				unlock_panel.SetActive(true);
				BuyCoins_btn.SetActive(false);
				
				if(PlayerPrefs.GetInt ("PocketMoney") < 800)
				{
					
					unlock_btn.SetActive(false);
				}
				else if(PlayerPrefs.GetInt ("PocketMoney") >= 800)
				{
					unlock_btn.SetActive(true);
				}
				
				backBtn.GetComponent<BoxCollider>().enabled = true;
				backBtn.GetComponent<TweenScale>().enabled = true;
				unlock_all_levelsbtn.SetActive(false);
			}
			if(hit.collider.gameObject == buy_btns[1])
			{
				Debug.Log("first1");
				BuyCoins_panel.SetActive(false);
				unlock_panel.SetActive(true);
				BuyCoins_btn.SetActive(false);
				
				if(PlayerPrefs.GetInt ("PocketMoney") < 800)
				{
					
					unlock_btn.SetActive(false);
				}
				else if(PlayerPrefs.GetInt ("PocketMoney") >= 800)
				{
					unlock_btn.SetActive(true);
				}
				
				backBtn.GetComponent<BoxCollider>().enabled = true;
				backBtn.GetComponent<TweenScale>().enabled = true;
				unlock_all_levelsbtn.SetActive(false);
			}
			if(hit.collider.gameObject == buy_btns[2])
			{
				Debug.Log("first3");
				BuyCoins_panel.SetActive(false);
				unlock_panel.SetActive(true);
				BuyCoins_btn.SetActive(false);

				if(PlayerPrefs.GetInt ("PocketMoney") < 800)
				{
					
					unlock_btn.SetActive(false);
				}
				else if(PlayerPrefs.GetInt ("PocketMoney") >= 800)
				{
					unlock_btn.SetActive(true);
				}

				backBtn.GetComponent<BoxCollider>().enabled = true;
				backBtn.GetComponent<TweenScale>().enabled = true;
				unlock_all_levelsbtn.SetActive(false);
			}

		}
		
		
	}
	
	IEnumerable del()
	{
		yield return new WaitForSeconds (1.0f);
		lev.SetActive (false);
	}

}
