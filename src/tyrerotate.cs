using UnityEngine;

public class tyrerotate : MonoBehaviour
{
    public float xRotation = 12f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The angle is per frame, not per second, so spin speed changes with frame rate.
        transform.Rotate(xRotation, 0, 0);
    }
}
