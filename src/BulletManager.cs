using System.Collections;
using UnityEngine;

/// <summary>
/// Controls slow motion: counts charges, sets Time.timeScale and scales the physics step to match.
/// </summary>
public class BulletManager : MonoBehaviour
{
    public event System.Action<int> InBullet;

    private float previousTimescale;
    private bool inBulletTime;

    // slowing speed
    private float baseSlow = 0.5f;

    // slow motion duration
    private float bulletLength = 3;


    public bool InBulletTime
    {
        get { return inBulletTime; }
        set { inBulletTime = value; }
    }

    public int BulletsLeft { get; set; }


    public float BulletLength
    {
        get { return bulletLength; }
        // Negative values are clamped to 0.
        set { bulletLength = value > 0 ? value : 0; }
    }
    
    #region MonoBehaviour events
    private void Start()
    {
        // initial time scale has to be 1
        ResetTimescale();

        // if check point was activated, take previous state
        BulletsLeft = DataManager.TempData.CheckPoint.Valid ? DataManager.TempData.CheckPoint.PreviousBullets : CalculateBulletCharges();
        // Announces the starting charge count to InBullet listeners.
        BulletTimeFired();

        // attach to game events
        Player.Dead += OnPlayerDead;             
        Managers.Level.LevelStateResumed += OnGameResumed;
        Managers.Level.LevelStateCompleted += OnLevelStateCompleted;
    }

    // called only once
    private void OnDisable()
    {
        // Removing the handlers stops these events from reaching a disabled or destroyed manager.
        Player.Dead -= OnPlayerDead;        
        Managers.Level.LevelStateResumed -= OnGameResumed;
        Managers.Level.LevelStateCompleted -= OnLevelStateCompleted;
    }
    #endregion
    
    #region Public Methods

    //called when the player activate the bullet time (click on the button)
    public void StartPlayerBulletTime()
    {
        // Refused while already slowed, when timeScale is not exactly 1, outside the Started
        // state, or with no charges left.
        if (Time.timeScale == 1
            && Managers.Level.CurrentState == LevelState.Started
            && !inBulletTime
            && BulletsLeft > 0)
        {
            // increase statistics (stat for achievements and temp for prize).
            DataManager.SavedData.Statistics.IncreaseStat("BulletUsed", 1);
            DataManager.SavedData.Statistics.IncreaseTempStat("Bullets", 1);

            // allow multiple bullets
            BulletsLeft--;
            // Player slow motion eases back out; other callers of StartBulletTime get an instant
            // stop.
            StartCoroutine(StartBulletTime(CalculateBulletTimeDuration(), CalculateBulletTimeSlow(), true));
        }
    }

    /// <summary>
    /// Starts the KB timer.
    /// </summary>
    /// <param name="time">The time.</param>
    public IEnumerator StartBulletTime(float time, float slow, bool player = false)
    {
        // anyway this method can be called in many other places
        inBulletTime = true;
        BulletTimeFired();

        // in ground when the player is running, we need to take advance of actual frame rate to slow the game.
        if (Managers.Cache.Player.SM.InState(PlayerTrickState.Instance))
        {
            // In the trick state at 60 fps or more, timeScale equals slow; below that it is
            // doubled, so 0.5 becomes 1.0.
            if (Application.targetFrameRate >= 60)
            {
                Time.timeScale = slow;
            }
            else   // for 30 frames or others
            {
                Time.timeScale = slow * 2;
            }
        }
        else
        {
            // change the time scale only - balls to the wall.
            Time.timeScale = slow;
        }

        // this adjustments is for the physics system - player movement needs to be smooth
        Time.fixedDeltaTime = 0.025f * slow;
        // The physics step scales with slow: 0.025 × 0.5 = 0.0125 scaled seconds, which keeps 40
        // steps per real second at timeScale 0.5.
        Time.maximumDeltaTime = 0.1f * slow;

        // time needs to be adjust too, otherwise it will be shorter than expected
        yield return new WaitForSeconds(time * slow);
        // The wait above is in scaled time: 4 s × 0.5 = 2 scaled seconds, about 4 real seconds at
        // timeScale 0.5.
        if (player)
            StartCoroutine(StopBulletTimeSmooth());
        else
            StopBulletTime(1f);        
    }

    /// <summary>
    /// Stops the KB timer.
    /// </summary>
    public IEnumerator StopBulletTimeSmooth()
    {
        // Physics timing returns to normal at once; only timeScale eases back.
        inBulletTime = false;

        // reset physics
        Time.fixedDeltaTime = 0.025f;
        Time.maximumDeltaTime = 0.1f;

        // smoothly stop the slow timer
        while (Time.timeScale < 0.99f)
        {
            // Time.deltaTime is scaled, so each step closes a larger share of the gap as time
            // speeds up. After 0.99 the value snaps to 1.
            Time.timeScale = Mathf.Lerp(Time.timeScale, 1f, 10 * Time.deltaTime);
            yield return new WaitForSeconds(0.05f);
        }

        // correct any miss-calculation
        Time.timeScale = 1;
    }

    public void StopBulletTime(float slow = 1)
    {
        // stop no matter what
        inBulletTime = false;
        Time.fixedDeltaTime = 0.025f;
        Time.maximumDeltaTime = 0.1f;
        Time.timeScale = 1;      
    }

    /// <summary>
    /// Resets the KB timer.
    /// In some events, eg.: when the game is paused by user, when the timer is reversing,
    /// if KB timer are still active, the game may be slow (in normal mode) or on an inaccurate speed.
    /// </summary>
    public void ResetTimescale()
    {
       StopBulletTime();
    }
    
    /// <summary>
    /// Calculates the KB slow time.
    /// </summary>
    /// <returns></returns>
    private float CalculateBulletTimeSlow()
    {
        return baseSlow;
    }

    /// <summary>
    /// Calculates the KB slow duration (in sec).
    /// </summary>
    /// <returns></returns>
    private float CalculateBulletTimeDuration()
    {
        // 3 seconds by default plus 0.2 per Bullet bonus: a bonus of 5 gives 3 + 1 = 4 seconds.
        return bulletLength + DataManager.SavedData.Bonus.Bullet * 0.2f;
    }

    /// <summary>
    /// Calculates the KB charges (KB uses to be slow the game).
    /// </summary>
    /// <returns></returns>
    private int CalculateBulletCharges()
    {
        // A Bullet bonus of 0 to 2 gives 1 charge, 3 to 5 gives 2, and 6 or more gives 3.
        var boostCharges = DataManager.SavedData.Bonus.Bullet;
        
        if (boostCharges >= 6)
            return 3;
        if (boostCharges >= 3)
            return 2;
        return 1;
    }

    #endregion

    #region Callbacks

    //this event is fired when the game is RESUMED by user
    private void OnGameResumed()
    {
        // reassign proper timescale
        if (inBulletTime)
            Time.timeScale = CalculateBulletTimeSlow();
        else if (!inBulletTime && Time.timeScale != 1)
            //we need this to assign the proper timescale if the kb is active when the player falls or finishes the level
            Time.timeScale = previousTimescale;
        else 
            //normal setting when game is resumed.
           StopBulletTime();
    }

    /// <summary>
    /// Sets the previous state of timescale when the game is paused.
    /// </summary>
    public void SetPreviousTimescale()
    {
        // Must be called on pause. OnGameResumed restores this value when slow motion has ended
        // but timeScale is not 1.
        previousTimescale = Time.timeScale;
    }

    //this event is fired when the player reach the level's end (maximum switches are pressed).
    private void OnLevelStateCompleted()
    {
        // Completing the level cancels slow motion at once.
        if(inBulletTime)
            StopBulletTime();
    }

    /// <summary>
    /// Fired when bullet timer is started.
    /// </summary>
    private void BulletTimeFired()
    {
        if (InBullet != null)
            InBullet(BulletsLeft);
    }

    //this will be called when player is dead
    private void OnPlayerDead(string name, Vector3 position)
    {        
        // Death ends slow motion immediately; the spent charge is not given back.
        StopBulletTime();
    }
    
    //this will be called when player respawn
    private void OnPlayerRespawn()
    {
        BulletsLeft = DataManager.TempData.CheckPoint.PreviousBullets;
    }
    #endregion
}
