/*
 * On player entry, waits Delay seconds, plays the earthquake sound, shakes the main camera with
 * Power for Duration and activates an optional target. By default it then destroys itself, so it
 * fires only once.
 */
using UnityEngine;
using System.Collections;

public class ScreenShakerTrigger : MonoBehaviour {
    public float Delay;
    public GameObject ActivateTarget;
    public Vector3 Power = new Vector3(1, 1, 0);
	public float Duration = 1;
	public bool DisableAfterUse = true;

    IEnumerator OnTriggerEnter(Collider hit)
    {
    	if ( hit.CompareTag( "Player" ))
        {
            yield return new WaitForSeconds(Delay);
            Managers.Audio.PlayEarthquakeSound();
            Managers.Cache.MainCamera.Shake(Power, Duration);
            if (ActivateTarget)
                ActivateTarget.SetActive(true);
            
            // With DisableAfterUse off, each new player entry repeats the whole sequence.
            if (DisableAfterUse)
                Destroy(gameObject);
		}
	}
}
