/*
 * Hides its object at start unless the "GameCompleted" statistic is at least 1.
 */
using UnityEngine;

public class DisableIfNotCompleted : MonoBehaviour {

	void Start ()
	{
        if(DataManager.SavedData.Statistics.GetStat("GameCompleted") < 1)
		{
			gameObject.SetActive( false );
		}
	}
}
