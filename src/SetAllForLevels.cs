/*
 * Reads the saved level and bus numbers from PlayerPrefs, hides every bus in allBuses, then shows
 * only the chosen one at StartPosBus's position and rotation and runs the per-level setter. Update
 * re-reads both numbers each frame, so later calls to Starter or SetterForAll see the current
 * saved values.
 */
using UnityEngine;

public class SetAllForLevels : MonoBehaviour
{
	#region Inspector Variables

	public GameObject[] allBuses;
	public Transform StartPosBus;
	

	
	public GamePlayUIController     gpuicScript;
	#endregion

	#region Member Variables
	private int lvlNo;
	private int busNo = 0;
	#endregion

	private void Start()
	{
		Starter();
	}
	public void Starter()
	{
		lvlNo = PlayerPrefs.GetInt("LevelNo");
		busNo = PlayerPrefs.GetInt("BusNo");

		for (int i = 0; i < allBuses.Length; i++) {
			allBuses[i].gameObject.SetActive(false);
		}

		// BusNo indexes allBuses directly, so the stored value must lie in 0..Length-1 or this
		// line throws; a missing key reads as 0 and picks the first bus.
		allBuses[busNo].gameObject.SetActive(true);

		allBuses[busNo].gameObject.transform.position = StartPosBus.transform.position;

		allBuses[busNo].gameObject.transform.rotation = StartPosBus.transform.rotation;

		SetterForAll();
	}

	private void Update()
	{
		lvlNo = UnityEngine.PlayerPrefs.GetInt("LevelNo");
		busNo = UnityEngine.PlayerPrefs.GetInt("BusNo");
	}

	public void SetterForAll()
	{
		Debug.Log("Setting all from setter");
		if(lvlNo == 1)
		{

		}
		if(lvlNo == 2)
		{
			Debug.Log("Setting all from setter l2");

			
		}
		if(lvlNo == 3)
		{

		}
		if(lvlNo == 4)
		{

		}
		if(lvlNo == 5)
		{

		}
		if(lvlNo == 6)
		{

		}
		if(lvlNo == 7)
		{

		}
		if(lvlNo == 8)
		{

		}
		if(lvlNo == 9)
		{

		}
		if(lvlNo == 10)
		{

		}
	}

}
