/*
 * Runs once when this object starts. If the player is signed in to Play Game Services, it compares
 * the level's stars and points, saved bonus levels, lifetime stats and per-level temp stats
 * against fixed thresholds. It unlocks each achievement whose test passes, then submits the
 * previous level number to a leaderboard. Unlock calls repeat on every run whose test still
 * passes. The temp stats read here are cleared when this object is destroyed, so the checks must
 * happen before that.
 */
using UnityEngine;

public class CheckAchievements : MonoBehaviour
{
    public void Start()
    {
        EndLevelCheck();
    }

    #region Public Methods

    public void EndLevelCheck()
    {        
        // When the player is signed out, the whole block is skipped, the leaderboard submission
        // included. That submission needs the level name to parse as an integer, since int.Parse
        // throws otherwise.
        if (PlayGameServices.isSignedIn())
        {
            #region One Star
            // Stars is compared for equality, so a two-star result unlocks neither this
            // achievement nor the three-star one.
            if (Managers.Score.Stars == 1)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_ONE_STAR", true);
            #endregion Stars

            #region Three Stars
            if (Managers.Score.Stars == 3)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_THREE_STARS", true);
            #endregion Stars

            #region BrooMaster!
            // Exactly one broom is required here, so a count of 2 or more does not unlock it.
            if (DataManager.SavedData.Statistics.GetStat("Brooms") == 1)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_BROOMASTER", true);
            #endregion BrooMaster!

            #region Climber            
            if (DataManager.SavedData.Bonus.Running >= 10)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_CLIMBER", true);
            #endregion Climber

            #region Flightmaster
            // Jumps is a per-level temp stat. For example, 40 jumps passes this test (more than
            // 35) but not the next one (more than 55), while 56 jumps passes both.
            if (DataManager.SavedData.Statistics.GetTempStat("Jumps") > 35)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_FLIGHTMASTER", true);       
            #endregion Flightmaster

            #region Fightmaster2
            if (DataManager.SavedData.Statistics.GetTempStat("Jumps") > 55)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_FIGHTMASTER2", true);
            #endregion Fightmaster2

            #region Hardknuckle
            if (DataManager.SavedData.Options.Difficulty == 2)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_HARDKNUCKLE", true);
            #endregion Hardknuckle

            #region KB's Champ
            // Bullets is a temp stat that goes up by one each time the player starts bullet time.
            // This needs exactly three uses in the level, not three or more.
            if (DataManager.SavedData.Statistics.GetTempStat("Bullets") == 3)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_KBS_CHAMP", true);
            #endregion KB's Champ

            #region Ho!Ho!Ho!
            // Level names are compared as exact strings, so "10" matches but "010" would not.
            if (DataManager.SavedData.Progress.PreviousLevel.Name == "10")
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_HOHOHO", true);
            #endregion Ho!Ho!Ho!

            #region Junior Basketball Player
            if (DataManager.SavedData.Statistics.GetStat("KByPress") >= 25)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_JUNIOR", true);                
            #endregion Junior Basketball Player

            #region Mr. Broom Guy
            // TotalPoints has three tiers: 30000, 40000 and 65000. A total of 45000, for example,
            // unlocks VERY_GOOD and WARRIOR but not MR_BROOM_GUY.
            if (Managers.Score.TotalPoints >= 65000)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_MR_BROOM_GUY", true);
            #endregion Mr. Broom Guy

            #region No roll?
            // Both conditions read saved bonus levels: Running must be 10 or more while Rolling is
            // still 0.
            if (DataManager.SavedData.Bonus.Running >= 10 && DataManager.SavedData.Bonus.Rolling == 0)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_NO_ROLL", true);
            #endregion No roll?

            #region Post Mortem
            // ITaken has two lifetime tiers: 2500 here and 5000 below.
            if (DataManager.SavedData.Statistics.GetStat("ITaken") >= 2500)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_POST_MORTEM", true);
            #endregion Post Mortem

            #region Roll7
            if (DataManager.SavedData.Statistics.GetStat("SStars") >= 150)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_ROLL", true);            
            #endregion Roll7

            #region Save the Main
            if (DataManager.SavedData.Progress.PreviousLevel.Name == "20")
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_MAIN", true);
            #endregion Save the Main

            #region Sky, is the limit
            // Tricks must exceed 10 within the level, so exactly 10 tricks is not enough.
            if (DataManager.SavedData.Statistics.GetTempStat("Tricks") > 10)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_SKY", true);            
            #endregion Sky, is the limit

            #region Skyfall
            // Requires both a three-star result and the named level.
            if (Managers.Score.Stars == 3 && DataManager.SavedData.Progress.PreviousLevel.Name == "28")
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_SKYFALL", true);   
            #endregion Skyfall

            #region Start to fly
            if (DataManager.SavedData.Progress.PreviousLevel.Name == "29")
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_START_TO_FLY", true);
            #endregion Start to fly

            #region Star Killer
            // GStars is read both per level (more than 5) and over the player's lifetime (100 and
            // 250 below).
            if (DataManager.SavedData.Statistics.GetTempStat("GStars") > 5)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_STAR_KILLER", true);           
            #endregion Star Killer

            #region Terminatook!
            if (DataManager.SavedData.Statistics.GetStat("GStars") >= 100)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_TERMINATOOK", true);            
            #endregion Terminatook!

            #region TheSaver!
            // SStars in this level must exceed 8, separate from the lifetime total of 150 checked
            // above.
            if (DataManager.SavedData.Statistics.GetTempStat("SStars") > 8)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_THE_SAVER", true);            
            #endregion TheSaver!

            #region Trashcan
            if (DataManager.SavedData.Statistics.GetStat("GStars") >= 250)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_TRASHCAN", true);
            #endregion Trashcan

            #region Very Good
            if (Managers.Score.TotalPoints >= 30000)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_VERY_GOOD", true);            
            #endregion Very Good

            #region Visa Electron
            if (DataManager.SavedData.Statistics.GetStat("ITaken") >= 5000)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_VISA_ELECTRON", true);
            #endregion Visa Electron

            #region Warrior!
            if (Managers.Score.TotalPoints >= 40000)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_WARRIOR", true);            
            #endregion Warrior!

            #region Wword
            // Requires strictly more than 15 failed tricks over the player's lifetime.
            if (DataManager.SavedData.Statistics.GetStat("TricksFailed") > 15)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_WWORD", true);           
            #endregion Wword

            #region You're Iguana Die!
            // These two checks combine a level name with difficulty 2. The same level on another
            // difficulty unlocks only its plain achievement, MAIN or START_TO_FLY.
            if (DataManager.SavedData.Progress.PreviousLevel.Name == "20" && DataManager.SavedData.Options.Difficulty == 2)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_IGUANA_DIE", true);
            #endregion You're Iguana Die!

            #region You're Iguana Die! 2
            if (DataManager.SavedData.Progress.PreviousLevel.Name == "29" && DataManager.SavedData.Options.Difficulty == 2)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_IGUANA_DIE2", true);
            #endregion You're Iguana Die! 2

            #region Marker7
            if (DataManager.SavedData.Statistics.GetStat("DoorOpened") >= 50)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_MARKER7", true);
            #endregion Marker7

            #region Now you tube!
            // The door and gate counters are lifetime stats, so these achievements can unlock on
            // any level once the totals are reached.
            if (DataManager.SavedData.Statistics.GetStat("PortoncinOpened") >= 25)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_NOW_YOU_TUBE", true);
            #endregion Now you tube!           

            //each time the method is called, report Score for the last level
            PlayGameServices.submitScore("LEADERBOARD_ID_TOTAL_REACH_LEVELS", int.Parse(DataManager.SavedData.Progress.PreviousLevel.Name));
        }
    }

    #endregion

    #region MonoBehaviour Events

    /// <summary>
    /// Clearing the temp stats here lets each level's temp counters start from zero, and Start has
    /// already read them by this point.
    /// </summary>
    private void OnDestroy()
    {
        DataManager.SavedData.Statistics.ResetTempStats();
    }

    #endregion
}
