using UnityEngine;

public class target_arrow : MonoBehaviour {

    public GameObject arrowTarget;
    public GameObject parking_level5;
	// Use this for initialization
	void Start () {
        // Level 5 points at parking_level5, and every other level keeps the target set in the
        // inspector.
        if (PlayerPrefs.GetInt("LevelNo") == 4)
        {
            arrowTarget = arrowTarget;
        }
        if (PlayerPrefs.GetInt("LevelNo") == 5)
        {
            arrowTarget = parking_level5;
        }
    }
	
	// Update is called once per frame
	void Update () {
        transform.LookAt(arrowTarget.transform);
	}
}
