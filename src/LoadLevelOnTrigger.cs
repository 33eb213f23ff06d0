/*
 * When the player or an Elicopter-tagged object enters, turns off the cached main camera, records
 * LevelName as the current level, waits Delay seconds, and then loads either the loading scene or
 * LevelName.
 */
using UnityEngine;
using System.Collections;

public class LoadLevelOnTrigger : MonoBehaviour {
    
    public bool WithLoading;
    public string LevelName = "01";
    public float Delay = 2;
    
    /// <summary>
    /// Unity runs an IEnumerator OnTriggerEnter as a coroutine, which is what allows the wait
    /// below.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider hit)
    {
        if (hit.CompareTag("Player") || hit.CompareTag("Elicopter"))
        {
            Managers.Cache.MainCamera.enabled = false;
             
            DataManager.SavedData.Progress.SetOrCreateCurrentLevel(LevelName);
            yield return new WaitForSeconds(Delay);
            if (WithLoading)
                Application.LoadLevel("loading");
            else
                Application.LoadLevel(LevelName);
        }
    }
}
