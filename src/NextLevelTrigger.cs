/*
 * Finishes the level the first time anything enters its trigger and announces it through two
 * static events: GoalJustReached at once, and GoalReached with a NextLevelArgs after WaitSeconds.
 * Meanwhile it turns off the cached main camera and makes the player invulnerable. NextLevelArgs
 * carries the next level name, the garage points and the skip-garage and game-completed flags to
 * the subscribers.
 */
using System;
using UnityEngine;
using System.Collections;

public class NextLevelTrigger : MonoBehaviour {
    
    public string NextLevel;
    public float WaitSeconds;    
    public bool SkipGarage;
    public bool GameCompleted;
    public int GaragePoints = 2;
    
    bool completed;
    
    public static event EventHandler<NextLevelArgs> GoalReached;  
    public static event Action                    GoalJustReached;  

    void OnTriggerEnter()
    {  
        // completed is set before the coroutine's first yield, so further entries during the wait
        // start no second sequence.
        if (!completed)
            StartCoroutine(LevelCompleted());
    }
    
    IEnumerator LevelCompleted()
    {
        completed = true;
        
        if (Managers.Cache.MainCamera != null)
            Managers.Cache.MainCamera.enabled = false;
        
        // The null checks are needed because invoking an event with no subscribers throws.
        if (GoalJustReached != null)
            GoalJustReached();
        
        Managers.Cache.Player.IsInvulnerable = true;
        yield return new WaitForSeconds(WaitSeconds);
        
        if (GoalReached != null)
        {
            // runs the GoalReached events.
            NextLevelArgs levelArgs = new NextLevelArgs(NextLevel, GaragePoints, SkipGarage, GameCompleted);
            GoalReached(this, levelArgs);
        }
    }
}

public class NextLevelArgs : System.EventArgs  
{  
    public string NextLevel;
    public bool SkipGarage;
    public bool GameCompleted;
    /// <summary>
    /// The constructor always overwrites this initializer, since it is the only way to build these
    /// args.
    /// </summary>
    public int GaragePoints = 2;       
    
    public NextLevelArgs(string levelName, int garagePoints, bool skipGarage, bool gameCompleted)  
    {  
        NextLevel      = levelName;
        GaragePoints   = garagePoints;
        SkipGarage     = skipGarage;
        GameCompleted  = gameCompleted;
    }
}
