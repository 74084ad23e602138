using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level clock, beside GamePlayController. It counts play time from the Play button and shows
/// the time taken when the level is won or failed.
/// </summary>
public class TimeController : MonoBehaviour
{
	public static float timeToCompleteLevel;
	public Text timeText;

	void Start ()
	{
		// The clock stays stopped until OnButtonPlay sets isTime.
		timeToCompleteLevel = 0;
		GamePlayUIController.isTime = false;
	}

	void Update ()
	{
		if (GamePlayUIController.isTime)
		{
			timeToCompleteLevel += Time.deltaTime;
		}
	}

	public void timerecorded11 ()
	{
		GamePlayUIController.isTime = false;
		timeText.text = "Time =" + timeToCompleteLevel.ToString ("0") + " s";
	}
}
