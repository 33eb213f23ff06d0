using UnityEngine;

public class ChangeStatistic : MonoBehaviour
{
    public string StatName;
    public int val = 1;
    public bool Temp;
    public bool IsTrigger;
    private bool fired;

    #region Stats Changers

    //called from Message Sender
    private void OnSignal()
    {
        // Setting fired here also stops a later trigger entry from counting again.
        fired = true;

        // Temp selects the temporary stat, which is cleared separately from the persistent one.
        if (Temp)
            DataManager.SavedData.Statistics.IncreaseTempStat(StatName, val);
        else
            DataManager.SavedData.Statistics.IncreaseStat(StatName, val);
    }

    /// <summary>
    /// Counts at most once per instance.
    /// </summary>
    private void OnTriggerEnter()
    {   
        // this bool check was needed to disallow the call of the stat (method above) for many times ONLY if the player
        // still on the trigger, signal will be accepted.
        if (IsTrigger && !fired)
        {
            fired = true;
            OnSignal();
        }
    }

    #endregion
}
