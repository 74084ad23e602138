/*
 * Empty behaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class FuelBar : MonoBehaviour 
{
	void Start () 
	{
	
	}
	

	void Update () 
	{
	
	}
}
