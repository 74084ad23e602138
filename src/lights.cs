/*
 * Toggles light objects for the chosen vehicle. OnPress and lights_ftn only raise request flags,
 * and Update applies them on the next frame. i and count hold the on (1) or off (0) state. id is
 * the BusNo read at Start and picks light 0, 1 or 2.
 */
using UnityEngine;

public class lights : MonoBehaviour
{
    public int i;
    int count;
    public GameObject[] light;
	public GameObject[] lights2;
    public float id;
	bool lightOn=false,lightOff=false,lights2On=false,lights2Off=false;
    void Start()
    {
        id = PlayerPrefs.GetInt("BusNo");
    }

    void Update()
    {
		if(lightOn)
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
		            // i becomes 1 even when id is outside 0..2 and no light changed, so the next
		            // OnPress asks for off.
		            i = i + 1;
					lightOn=false;
		}
		if(lightOff)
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
			lightOff=false;
		}
				// lights2 requests are handled only in level 4; in other levels the flags stay
				// raised.
				if(PlayerPrefs.GetInt("LevelNo")==4)
		{
			if(lights2On)
			{
			
				lights2[0].SetActive(true);
				count=count+1;
				lights2On=false;
			}
			if(lights2Off)
			{
				lights2[0].SetActive(false);
				if(count==1)
				{
					count=0;
				}
				lights2Off=false;
			}
		}
    }
    public void OnPress()
    {
        if (i == 0)
        {
            lightOn=true;
        }
        if (i == 1)
        {
			lightOff=true;
        }
    }
		public void lights_ftn()
		{
			if(count==0)
			{
			lights2On=true;
			}
			if(count==1)
			{
			lights2Off=true;
			}

		}
}
