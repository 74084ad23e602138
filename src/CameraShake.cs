using UnityEngine;

public class CameraShake : MonoBehaviour
{
		public GameObject target;
		public float ShakeX;
		public float ShakeY;
		public float ShakeZ;
		public float ShakeTime;
		public float ShakeDuration;

		
		void Start ()
		{
	
		}

		
				/// <summary>
				/// Function to perform shake
				/// </summary>
		public void tween ()
		{
				// Shakes this object's rotation by the per-axis amounts for ShakeDuration seconds.
				iTween.ShakeRotation (gameObject, new Vector3 (ShakeX, ShakeY, ShakeZ), ShakeDuration);
		}
		void Update ()
		{
		
				if (Input.GetKeyDown (KeyCode.Z)) {//use this for start shaking
						tween ();
				}


				// Runs every frame whatever the input, so the shake restarts continuously. Z only
				// adds one more call in that frame.
				tween ();

		}
		
		
}
