/*
 * Runs a vehicle selection screen in which one GOList entry is shown at a time and its index is
 * saved as BusNo for later scenes. The arrow keys step through the list via ShowID, wrapping at
 * both ends. Each frame Update rebuilds the buy and next buttons, the price text and the bar from
 * BusNo and the purchase flags. buy charges PocketMoney and sets the flag for vehicle 1 or 2;
 * vehicle 0 needs no purchase.
 */
using UnityEngine;
using UnityEngine.UI;
using Holoville.HOTween;


public class VehicleSelection : MonoBehaviour {

	public GameObject[] GOList;
	int _currentID = 0;
    public Text pricetruck;
    public Text BuyMsg;
	
	public Transform GOLocationSpot;
	public float score1;
   
    public int priceYellow = 500;
    public int priceorange = 700;
    public GameObject buy_btn;
    public GameObject next_btn;
    public int count;
    public Text money;
    public Image bar;
    private float money1;
    
    void Start ()
    {

        // _currentID starts at 0, so resetting BusNo here keeps the saved choice and the shown
        // vehicle in step from the first frame.
        PlayerPrefs.SetInt("BusNo", 0);
		if (GOLocationSpot == null) 
		{	GOLocationSpot = transform;
		}	
		
		foreach( GameObject _go in GOList )
		{
			_go.transform.position   = GOLocationSpot.position;
			// Every vehicle starts hidden at the spot, so ShowID(0) leaves just the first one
			// visible.
			_go.active               = false;
		}
		
		ShowID( 0 );
	}

    public void ButtonBack()
    {

        Application.LoadLevel("MainMenu");

    }

    public void buy()
    {
        // The two flags use different stored values: vehicle 1 counts as bought when
        // TruckBuyStatus1 is 1, vehicle 2 when TruckBuyStatus2 is 2.
        if ((PlayerPrefs.GetInt("BusNo") == 1)&&(PlayerPrefs.GetInt("TruckBuyStatus1")!=1))
        {
            Debug.Log(PlayerPrefs.GetInt("PocketMoney"));
            // Example: with 600 coins and priceYellow 500, the flag is set and PocketMoney drops
            // to 100.
            if (PlayerPrefs.GetInt("PocketMoney") >= priceYellow)
            {
                Debug.Log("select yellow truck");
                PlayerPrefs.SetInt("TruckBuyStatus1", 1);
               
                PlayerPrefs.SetInt("PocketMoney", PlayerPrefs.GetInt("PocketMoney") - priceYellow);
                buy_btn.SetActive(false);
                next_btn.SetActive(true);
            }
            else
            {
                BuyMsg.text = "You can not buy this Ambulance";

            }

        }
         else if ((PlayerPrefs.GetInt("BusNo") == 2) && (PlayerPrefs.GetInt("TruckBuyStatus2") != 2))
        {
            if (PlayerPrefs.GetInt("PocketMoney") >= priceorange)
            {
                Debug.Log("select orange truck");
                PlayerPrefs.SetInt("PocketMoney", PlayerPrefs.GetInt("PocketMoney") - priceorange);
                PlayerPrefs.SetInt("TruckBuyStatus2", 2);
                
                buy_btn.SetActive(false);
                next_btn.SetActive(true);
            }
            else
            {
                BuyMsg.text = "You can not buy this Ambulance";
            }
        }

    


    }

    public void ButtonNext()
    {

        Application.LoadLevel("LevelSelection");

    }
    void Update()
    {
        // Fill per index: 0.5 for 0, 0.8 for 1, 1.0 for 2; any other index keeps the last fill.
        if(PlayerPrefs.GetInt("BusNo")== 0)
        {
            bar.GetComponent<Image>().fillAmount = 0.5f;
        }
        if (PlayerPrefs.GetInt("BusNo") == 1)
        {
            bar.GetComponent<Image>().fillAmount = 0.8f;
        }
        if (PlayerPrefs.GetInt("BusNo") == 2)
        {
            bar.GetComponent<Image>().fillAmount = 1f;
        }
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            ShowNext();
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            ShowPrevious();
        }
        // This runs every frame and so overrides the button states buy sets; once the flag is
        // stored, the else branch takes over, clears BuyMsg and shows the coin balance.
        if (PlayerPrefs.GetInt("BusNo") == 1 && PlayerPrefs.GetInt("TruckBuyStatus1")!=1)
        {
            buy_btn.SetActive(true);
            next_btn.SetActive(false);
            pricetruck.text = "500 Coins";
        }
        else if (PlayerPrefs.GetInt("BusNo") == 2 && PlayerPrefs.GetInt("TruckBuyStatus2") != 2)
        {
            buy_btn.SetActive(true);
            next_btn.SetActive(false);
            pricetruck.text = "700 Coins";
        }
        else
        {
            buy_btn.SetActive(false);
            next_btn.SetActive(true);
            pricetruck.text = "Free";
            BuyMsg.text = string.Empty;


            money1 = PlayerPrefs.GetInt("PocketMoney");
            money.text ="Earned Money= "+ money1.ToString()+" Coins";
        }
        }
	public void ShowNext()
	{ ShowID( _currentID+1 );
	}
	
	
	public void ShowPrevious()
	{ ShowID( _currentID-1 );
	}
	
	
	
	private void ShowID( int ID )
	{
		// Only one past the end wraps to 0 and a negative index wraps to the last entry; ShowNext
		// and ShowPrevious step by one, so those are the only overflows they produce. Example with
		// 3 vehicles: 2+1 becomes 0, and 0-1 becomes 2.
		if( ID == GOList.Length )
		{
			ID = 0;
		}
		else if( ID <= -1 )
		{
			ID = GOList.Length - 1;
		}
		
		GOList[_currentID].active = false;
		
		_currentID 				= ID;
		
		GOList[_currentID].active = true;

        PlayerPrefs.SetInt("BusNo", _currentID);
      
	}

}
