using UnityEngine;

public class target : MonoBehaviour
{
    public GameObject arrowTarget;

	// Use this for initialization
	void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The object is re-aimed every frame so it follows a moving target.
        transform.LookAt(arrowTarget.transform);
    }


}
