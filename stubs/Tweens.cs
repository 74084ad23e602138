// Stand-ins for the UI tween components (not the originals): the game only switches them on and off.
using UnityEngine;

public class TweenScale : MonoBehaviour
{
}

public class TweenRotation : MonoBehaviour
{
}
