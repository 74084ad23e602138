using UnityEngine;
using UnityEngine.UI;

public class health_bar : MonoBehaviour {
    public Image bar;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // A negative width is replaced by the fixed width 0.21.
        if (bar.transform.localScale.x <0f)
        {
            bar.transform.localScale = new Vector3(0.21f,transform.localScale.y, transform.localScale.z);
        }
	
	}
}
