/*
 * Deactivates its object at Start when OnlyOldMobileDevices is off, and otherwise only when the
 * quality level is below 2.
 */
using UnityEngine;

public class DisableOnStart : MonoBehaviour
{
	public bool OnlyOldMobileDevices;
	
	void Start ()
	{
		if (OnlyOldMobileDevices && QualitySettings.GetQualityLevel() < 2) // 0 = low, 1 = medium, 2 = high, 3 = ultra
			gameObject.SetActive(false);
		
		if (!OnlyOldMobileDevices)
			gameObject.SetActive(false);
	}
}
