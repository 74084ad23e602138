using UnityEngine;

/// <summary>
/// Two toggles. OnPress switches the light of the vehicle chosen by "BusNo"; lights_ftn switches
/// lights2[0], in level 4 only.
/// </summary>
public class lights : MonoBehaviour
{
    public int i;
    int count;
    public GameObject[] light;
	public GameObject[] lights2;
    public float id;
	bool p=false,q=false,a=false,b=false;
    void Start()
    {
        // Read once at Start; only ids 0, 1 and 2 have a light.
        id = PlayerPrefs.GetInt("BusNo");
    }

    void Update()
    {
		// Handlers only raise flags; the change happens on the next Update.
		if(p)
		{
					if(id==0)
					{
		                light[0].SetActive(true);
		                
					
					}
		            if(id==1)
					{
		                light[1].SetActive(true);
		                
					}
		            if(id==2)
					{
		                light[2].SetActive(true);
		               
					}
		            // i holds the state, 0 off and 1 on, so the next OnPress does the opposite.
		            i = i + 1;
					p=false;
		}
		if(q)
		{
			if(id==0)
			{
				light[0].SetActive(false);
					
			}
			if(id==1)
			{
				light[1].SetActive(false);
				
			}
			if(id==2)
			{
				light[2].SetActive(false);
				
			}
		        if (i == 1)
		        {
		            i = 0;
		        }
			q=false;
		}
				if(PlayerPrefs.GetInt("LevelNo")==4)
		{
			if(a)
			{
			
				lights2[0].SetActive(true);
				count=count+1;
				a=false;
			}
			if(b)
			{
				lights2[0].SetActive(false);
				if(count==1)
				{
					count=0;
				}
				b=false;
			}
		}
    }
    public void OnPress()
    {
        if (i == 0)
        {
            p=true;
        }
        if (i == 1)
        {
			q=true;
        }
    }
		public void lights_ftn()
		{
			if(count==0)
			{
			a=true;
			}
			if(count==1)
			{
			b=true;
			}

		}
}
