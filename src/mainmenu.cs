/*
 * Runs the main menu's ads, coin balance and coins-for-no-ads purchase. Awake requests the
 * interstitials and banner, and Start shows them. The balance is stored in PlayerPrefs under
 * PocketMoney and Update redraws it every frame. PurchaseSuccessful credits it, addremove_ftn
 * debits it, and the remove-ads button appears only at 2000 coins or more. Each dialog opener
 * disables play_btn, more_apps and feedback, and its close handler re-enables them, so any new
 * dialog needs the same pairing.
 */
using UnityEngine;
using UnityEngine.UI;
using Boomlagoon.JSON;
using AnimationOrTween;
public class mainmenu : MonoBehaviour
{
    Ray ray;
    RaycastHit hit;
    public AudioClip btnPressed;
    public GameObject exitPanel;
    public static bool ads = false;
    public GameObject buy_coinDiag;
    public GameObject remove_adds_panel;
    public GameObject remove_add_btn;
    public GameObject total_money_diag;
    public GameObject complete_RemoveAdds;
    private AndroidJavaClass exitClass;
    public Text total_money;
    private AndroidJavaObject exitClassObject;
    private bool check1;
    /// <summary>
    /// Static, so it keeps its value across scene loads; it starts false and OnBtnPlay sets it
    /// before leaving the menu.
    /// </summary>
    public static bool isBackToMainMenu;

	/// <summary>
	/// Runs before Start, so the ads are requested before Start tries to show them.
	/// </summary>
	void Awake()
	{
		MoPubAds.loadAd( MoPubAds._interstitialOnExit );
		MoPubAds.loadAd( MoPubAds._interstitialOnGpEndId );
		MoPubAds.initBanner( MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft );
	}
	
	void Start ()
	{
        MoPubAds.showBanner();
        if(isBackToMainMenu)
        {
            MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
        }
        // GetInt returns 0 for a missing key, so a new player starts with 60 coins; a balance of
        // exactly 0 is also refilled to 60.
        if (PlayerPrefs.GetInt("PocketMoney")==0)
        {
            PlayerPrefs.SetInt("PocketMoney", 60);
        }
    }

    /// <summary>
    /// Opens the remove-ads offer. If remove_add is already 1 or more, it shows the completion
    /// panel instead. In both cases the menu buttons stay disabled until a close handler re-enables
    /// them.
    /// </summary>
    public void remove_adds()
    {
        remove_adds_panel.SetActive(true);
        play_btn.GetComponent<Button>().interactable = false;
        more_apps.GetComponent<Button>().interactable = false;
        feedback.GetComponent<Button>().interactable = false;
        if (PlayerPrefs.GetInt("remove_add") >= 1)
        {
            complete_RemoveAdds.SetActive(true);
            remove_adds_panel.SetActive(false);
            play_btn.GetComponent<Button>().interactable = false;
            more_apps.GetComponent<Button>().interactable = false;
            feedback.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// Credits coins by product id: coinbuy1 to coinbuy5 add 200, 400, 600, 800 and 1000. Ids must
    /// match exactly, and an unknown id changes nothing; for example, 60 coins plus coinbuy3 gives
    /// 660.
    /// </summary>
    public void PurchaseSuccessful(string id)
    {
        if (id == "coinbuy1")
        {
            PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney")+200);
        }
        if (id == "coinbuy2")
        {
            PlayerPrefs.SetInt("PocketMoney", PlayerPrefs.GetInt("PocketMoney") + 400);
        }
        if (id == "coinbuy3")
        {
            PlayerPrefs.SetInt("PocketMoney", PlayerPrefs.GetInt("PocketMoney") + 600);
        }
        if (id == "coinbuy4")
        {
            PlayerPrefs.SetInt("PocketMoney", PlayerPrefs.GetInt("PocketMoney") + 800);
        }
        if (id == "coinbuy5")
        {
            PlayerPrefs.SetInt("PocketMoney", PlayerPrefs.GetInt("PocketMoney") + 1000);
        }
    }
    /// <summary>
    /// Closes the shop, locks the first child button of total_money_diag and shows its fourth
    /// child; back undoes both. The four handlers below have the same body, so any change must be
    /// made in all five.
    /// </summary>
    public void PurchaseSuccessful_1()
    {
        buy_coinDiag.SetActive(false);
        total_money_diag.transform.GetChild(0).GetComponent<Button>().interactable = false;
        total_money_diag.transform.GetChild(3).gameObject.SetActive(true);
        // Threshold check: 1999 coins hides the remove-ads button and 2000 shows it.
        if (PlayerPrefs.GetInt("PocketMoney") < 2000)
        {
            remove_add_btn.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("PocketMoney") >= 2000)
        {
            remove_add_btn.SetActive(true);
        }
    }


    public void PurchaseSuccessful_2()
    {
        buy_coinDiag.SetActive(false);
        total_money_diag.transform.GetChild(0).GetComponent<Button>().interactable = false;
        total_money_diag.transform.GetChild(3).gameObject.SetActive(true);
        if (PlayerPrefs.GetInt("PocketMoney") < 2000)
        {
            remove_add_btn.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("PocketMoney") >= 2000)
        {
            remove_add_btn.SetActive(true);
        }
    }

    public void PurchaseSuccessful_3()
    {
        buy_coinDiag.SetActive(false);
        total_money_diag.transform.GetChild(0).GetComponent<Button>().interactable = false;
        total_money_diag.transform.GetChild(3).gameObject.SetActive(true);
        if (PlayerPrefs.GetInt("PocketMoney") < 2000)
        {
            remove_add_btn.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("PocketMoney") >= 2000)
        {
            remove_add_btn.SetActive(true);
        }
    }
    public void PurchaseSuccessful_4()
    {
        buy_coinDiag.SetActive(false);
        total_money_diag.transform.GetChild(0).GetComponent<Button>().interactable = false;
        total_money_diag.transform.GetChild(3).gameObject.SetActive(true);
        if (PlayerPrefs.GetInt("PocketMoney") < 2000)
        {
            remove_add_btn.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("PocketMoney") >= 2000)
        {
            remove_add_btn.SetActive(true);
        }
    }

    public void PurchaseSuccessful_5()
    {
        buy_coinDiag.SetActive(false);
        total_money_diag.transform.GetChild(0).GetComponent<Button>().interactable = false;
        total_money_diag.transform.GetChild(3).gameObject.SetActive(true);

        if (PlayerPrefs.GetInt("PocketMoney") < 2000)
        {
            remove_add_btn.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("PocketMoney") >= 2000)
        {
            remove_add_btn.SetActive(true);
        }
    }


    /// <summary>
    /// Closes the coin dialog and restores its first and fourth children, so the dialog reopens
    /// unlocked.
    /// </summary>
    public void back()
    {
        total_money_diag.SetActive(false);
        play_btn.GetComponent<Button>().interactable = true;
        more_apps.GetComponent<Button>().interactable = true;
        feedback.GetComponent<Button>().interactable = true;
        total_money_diag.transform.GetChild(3).gameObject.SetActive(false);
        total_money_diag.transform.GetChild(0).GetComponent<Button>().interactable = true;
    }

    public void back2()
    {
        total_money_diag.SetActive(false);
        buy_coinDiag.SetActive(false);
        play_btn.GetComponent<Button>().interactable = true;
        more_apps.GetComponent<Button>().interactable = true;
        feedback.GetComponent<Button>().interactable = true;
    }

    void Update()
    {
        // Read from PlayerPrefs every frame, so a balance change shows on the next frame without
        // an explicit refresh.
        total_money.text = PlayerPrefs.GetInt("PocketMoney").ToString()+" Coins";
        if(Input.GetKeyUp(KeyCode.Escape))
        {
            UnityEngine.Debug.Log("ecs");
			// Every Escape press shows the exit interstitial and the exit panel; OnBtnNo closes
			// the panel and OnBtnYes quits.
			MoPubAds.showAd(MoPubAds._interstitialOnExit);

            exitPanel.gameObject.SetActive(true);
     
            play_btn.GetComponent<Button>().interactable = false;
            more_apps.GetComponent<Button>().interactable = false;
            feedback.GetComponent<Button>().interactable = false;
        }
    }

    public void OnBtnPlay()
    {
        // Set before the scene load so that the next menu Start shows the game-end interstitial.
        isBackToMainMenu = true;
        Application.LoadLevel("VehicleSelection");
    }

    public void OnBtnMoreApps()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Renrorex");
    }
    public void OnBtnFeedBack()
    {
        AGameUtils.SendFeedbackMail();
    }
    public void OnBtnYes()
    {
        Application.Quit();
    }
    public void purchs()
    {
    }
    public GameObject play_btn;

    /// <summary>
    /// Moves from the remove-ads offer to the coin dialog and shows the purchase button only when
    /// the balance covers 2000.
    /// </summary>
    public void OnYesPress()
    {
        remove_adds_panel.SetActive(false);
        total_money_diag.SetActive(true);
        if (PlayerPrefs.GetInt("PocketMoney") < 2000)
        {
            remove_add_btn.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("PocketMoney") >= 2000)
        {
            remove_add_btn.SetActive(true);
        }
    }
    public void OnBtnNo()
    {
        exitPanel.gameObject.SetActive(false);
        play_btn.GetComponent<Button>().interactable = true;
        more_apps.GetComponent<Button>().interactable = true;
        feedback.GetComponent<Button>().interactable = true;
    }
    private int i;
    public void addremove_ftn()
    {
        // Subtracts 2000 without checking the balance here, so a balance below 2000 goes negative.
        PlayerPrefs.SetInt("PocketMoney", PlayerPrefs.GetInt("PocketMoney")-2000);
        total_money_diag.SetActive(false);
        play_btn.GetComponent<Button>().interactable = true;
        more_apps.GetComponent<Button>().interactable = true;
        feedback.GetComponent<Button>().interactable = true;
        // i starts at 0 on each menu load, so the stored value counts only this visit's purchases;
        // the first purchase writes 1, and remove_adds only tests for 1 or more.
        i++;
        PlayerPrefs.SetInt("remove_add", i);
    }

    /// <summary>
    /// Closes the completion panel shown by remove_adds and re-enables the menu buttons.
    /// </summary>
    public void exit_ftn()
    {
        complete_RemoveAdds.SetActive(false);
        play_btn.GetComponent<Button>().interactable = true;
        more_apps.GetComponent<Button>().interactable = true;
        feedback.GetComponent<Button>().interactable = true;
    }

    public GameObject more_apps;
    public GameObject feedback;

    public void buy_coin_btn()
    {
        buy_coinDiag.SetActive(true);
    }
}
