/*
 * Cycles a camera through six stages, one per CAMERA call. CAMERA only reads the counter i and
 * raises the matching flag. The next Update consumes that flag, sends a message upwards from the
 * MainCamera-tagged object or toggles internal_view1, and then advances i. The flags are static,
 * so every instance shares them.
 */
using UnityEngine;

public class camera_angles2 : MonoBehaviour
{
    /// <summary>
    /// CAMERA sets these and Update clears them, so each raised flag acts only once.
    /// </summary>
    static bool view1=false;
    static bool view2 = false;
    static bool view3 = false;
    static bool view4 = false;
    static bool view5 = false;
    static bool view6 = false;
    public GameObject internal_view1;
    private int i;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (view1 == true)
        {
            GameObject.FindWithTag("MainCamera").SendMessageUpwards("last_angle11");
            view1 = false;
            i = i+ 1;
        }
        if (view2 == true)
        {
            GameObject.FindWithTag("MainCamera").SendMessageUpwards("last_angle21");
            view2 = false;
            i = i + 1;
        }
        if (view3 == true)
        {
            GameObject.FindWithTag("MainCamera").SendMessageUpwards("last_angle31");
            view3 = false;
            i = i + 1;
        }
        if (view4 == true)
        {
            GameObject.FindWithTag("MainCamera").SendMessageUpwards("again_change1");
            view4 = false;
            i = i + 1;
        }
        if (view5 == true)
        {
            internal_view1.SetActive(true);
            view5 = false;
            i = i + 1;
        }
        if (view6 == true)
        {
             internal_view1.SetActive(false);
            view6 = false;
            // Stage six does not increment i, so i is still 5 here; resetting it to 0 makes the
            // next call restart with last_angle11.
            if (i == 5)
            {
                i = 0;
            }
        }
    }

    /// <summary>
    /// Calling this twice before an Update raises the same flag again, because i only changes in
    /// Update.
    /// </summary>
    public void CAMERA()
    {
        Debug.Log(i);
        if (i == 0)
        {
            view1 = true;
        }
        if (i == 1)
        {
            view2 = true;
        }  
        if (i == 2)
        {
            view3 = true;
        }
        if (i == 3)
        {
            view4 = true;
        }
        if (i == 4)
        {
            view5 = true;
        }
        if (i == 5)
        {
            view6 = true;
        }
    }

}
