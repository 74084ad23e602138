/*
 * Steps the camera through six stages on each of two button chains. CAMERA picks a view stage from
 * the counter i, and camera2 picks an angle stage from count; each only raises a static flag.
 * Update then acts on the flag by sending a message to the MainCamera object or toggling an
 * internal view. It clears the flag and advances the counter, so the counter moves one frame after
 * the press. The sixth stage returns the counter to 0, and because the flags are static, any
 * instance's Update can consume them.
 */
using UnityEngine;

public class CAMERA_ANGLES : MonoBehaviour {
	public bool ispressed;
	static bool view1;
	static bool view2;
	static bool view3;
	static bool view4;
	static bool view5;
	static bool view6;
	public float id;
	public GameObject internal_view1;
	public GameObject internal_view2;
	public GameObject internal_view3;
	public GameObject internal_view4;
	public GameObject inner_view;
	public GameObject[] ambulances;
	
	static bool angle1;
	static bool angle2;
	static bool angle3;
	static bool angle4;
	static bool angle5;//for internal camera
	static bool angle6;
	private int i;
	private int count;
	bool check;
	
	void Start () 
	{
		// BusNo is held as a float, and only 0, 1 and 2 select a target or internal view below;
		// other values still advance i.
		id = PlayerPrefs.GetInt ("BusNo");
	}
	
	
	void Update () 
	{
		
		
		if(angle1)
		{
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("last_angle1");
			angle1 = false;
			count++;
			
		}
		if(angle2)
		{
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("last_angle2");
			angle2 = false;
			count++;
			
		}
		
		if(angle3)
		{
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("last_angle3");
			angle3 = false;
			count++;
		}
		if(angle4)
		{
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("again_change");
			angle4 = false;
			count++;
		}
		
		//for internal view
		if(angle5)
		{
			
			internal_view4.SetActive(true);			
			angle5 = false;
			count++;
		}
		if(angle6)
		{
			internal_view4.SetActive(false);				
			angle6 = false;
			// Presses walk count 0, 1, 2, 3, 4, 5 through angle1 to angle5, and the sixth press
			// raises angle6, hides internal_view4 and resets count to 0.
			if(count == 5)
			{
				count = 0;
			}
		}
		
		
		
		
		
		
		if(view1)
		{			
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("view1");
			view1 = false;
			i++;
		}
		if(view2)
		{
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("view2");
			view2 = false;
			i++;
		}
		
		if(view3)
		{
			
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("view3");
			view3 = false;
			i++;
			
		}
		
		if(view4)
		{
			// Each bus number sends its own ChangeTarget message; id 0 sends the one without a
			// suffix.
			if(id == 0f)
			{
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("ChangeTarget");
			}
			if(id == 1f)
			{
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("ChangeTarget0");
			}
			if(id == 2f)
			{
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("ChangeTarget1");
			}
			view4 = false;
			i++;
		}
		
		
		//for internal view
		if(view5)
		{
			
			if(id == 0f)
			{
				internal_view1.SetActive(true);
			}
			if(id == 1f)
			{
				internal_view2.SetActive(true);
			}
			if(id == 2f)
			{
				internal_view3.SetActive(true);
			}
			
			
			view5 = false;
			i++;
		}
		if(view6)
		{
			if(id == 0f)
			{
				internal_view1.SetActive(false);
			}
			if(id == 1f)
			{
				internal_view2.SetActive(false);
			}
			if(id == 2f)
			{
				internal_view3.SetActive(false);
			}
			
			view6 = false;
			if(i== 5)
			{
				i=0;
			}
		}
		
		
	}
	
	
	public void camera2()
	{
		Debug.Log(i);
		if(count == 0)
		{
			
			angle1 = true;
		}
		
		if(count == 1)
		{
			
			angle2 = true;
		}
		if(count == 2)
		{
			angle3 = true;
		}
		if(count == 3)
		{
			angle4 = true;
		}
		
		//for internal
		if(count == 4)
		{
			angle5 = true;
		}
		if(count == 5)
		{
			angle6 = true;
		}
		
		
	}
	
	public void CAMERA()
	{
		Debug.Log(i);
		if(i == 0)
		{
			view1 = true;
		}
		if(i == 1)
		{
			
			view2 = true;
		}
		
		if(i == 2)
		{
			view3 = true;
		}
		if(i == 3)
		{
			view4 = true;
		}
		if(i == 4)
		{
			view5 = true;
		}
		if(i == 5)
		{
			view6 = true;
		}
		
		
		
		
		
	}
	
}
