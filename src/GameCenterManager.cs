using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

/// <summary>
/// A plain class, not a MonoBehaviour. The single instance is created with the type and shared.
/// </summary>
public class GameCenterManager
{
    #region Singleton

    private static GameCenterManager instance = new GameCenterManager();

    public static GameCenterManager Instance
    {
        get { return instance; }
    }

    #endregion

    #region Private Fields

    /// <summary>
    /// Cache keyed by achievement id; it stays empty until the first LoadAchievements callback
    /// arrives.
    /// </summary>
    private Dictionary<string, IAchievement> achievements = new Dictionary<string, IAchievement>();

    #endregion
    #region Public Methods

    /// <summary>
    /// Initializes the Game Center stuff.
    /// </summary>
    public void Initialize()
    {
        // If we've already authenticated skip this step
        if (!IsUserAuthenticated())
        {
            //here we are authenticating.
            //similar to have a StartCoroutine(whaterverMethodYouWant());
            //this way, we call the coroutien after finishing the authentication.
            Social.localUser.Authenticate(ProcessAuthentication);
        }
    }

    /// <summary>
    /// Know if the game is authenticated.
    /// </summary>
    /// <returns></returns>
    public bool IsUserAuthenticated()
    {
        // Logs only in debug builds; the result is just Social.localUser.authenticated.
        if (Social.localUser.authenticated)
            return true;

        if (Debug.isDebugBuild)
            Debug.Log("User not Authenticated");

        return false;
    }

    public void ShowAchievementUI()
    {
        if (IsUserAuthenticated())
            Social.ShowAchievementsUI();
    }

    public void ShowLeaderboardUI()
    {
        if (IsUserAuthenticated())
            Social.ShowLeaderboardUI();
    }    

    /// <summary>
    /// progressCompleted follows Social.ReportProgress, where 100 means complete.
    /// </summary>
    public void ReportAchievementProgress(string achievementID, float progressCompleted)
    {
        if (Social.localUser.authenticated)
        {
            // Until the achievements load, every id counts as incomplete and is reported. Each
            // successful report reloads the whole list.
            if (!IsAchievementComplete(achievementID))
            {
                //Social.ReportProgress calls system Game Center API
                Social.ReportProgress(achievementID, progressCompleted, result => // here you're assigning a 
                                                                                  //System.Action<bool> through a lambda expression.
                {
                    //this callback is called (confirm that the progress as been reported)
                    if (result)
                    {
                        //so after Social.ReportProgress we can call the LoadAchievements with no problems
                        LoadAchievements();

                        if (Debug.isDebugBuild)
                            Debug.Log("Successfully reported progress");
                    }
                    else
                        if (Debug.isDebugBuild)
                            Debug.Log("Failed to report progress");
                });
            }
        }
        else
        {
            if (Debug.isDebugBuild)
                Debug.Log("ERROR: GameCenter user not authenticated");
        }
    }

    /// <summary>
    /// Resets the achievements. Useful for testing.
    /// </summary>
    public void ResetAchievements()
    {
        // Asynchronous. The cache is rebuilt in ResetAchievementsHandler only on success.
        GameCenterPlatform.ResetAllAchievements(ResetAchievementsHandler);
    }

    /// <summary>
    /// Shows the GameCenter achievement banner.
    /// </summary>
    /// <param name="val"></param>
    public void ShowGameCenterDefaultBanner(bool val)
    {
        GameCenterPlatform.ShowDefaultAchievementCompletionBanner(val);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Loads all the local users achievements and store them in memory for easy access.
    /// </summary>
    private void LoadAchievements()
    {
        Social.LoadAchievements(ProcessLoadedAchievements);
    }

    /// <summary>
    /// This function gets called when the Authenticate finishes.
    /// </summary>
    /// <param name="success"></param>
    private void ProcessAuthentication(bool success)
    {
        // On failure the cache stays as it was; calling Initialize again retries, since the user
        // is still unauthenticated.
        if (success)
        {

            if (Debug.isDebugBuild)
                Debug.Log("Authenticated, checking achievements");

            LoadAchievements();
        }
        else
        {
            if (Debug.isDebugBuild)
                Debug.Log("Failed to authenticate");
        }
    }

    /// <summary>
    /// This function gets called when the LoadAchievement call completes.
    /// </summary>
    /// <param name="achievements">Loaded Achievements</param>
    private void ProcessLoadedAchievements(IAchievement[] achievements)
    {
        // The cache is replaced, not merged: with duplicate ids the last one wins, and an empty
        // result leaves it empty.
        if (this.achievements.Count > 0)
            this.achievements.Clear();

        if (achievements.Length == 0)
        {
            if (Debug.isDebugBuild)
                Debug.Log("Error: no achievements found");
        }
        else
        {
            if (Debug.isDebugBuild)
                Debug.Log("Got " + achievements.Length + " achievements");

            // Map loaded achievements to our cached list
            foreach (IAchievement achievement in achievements)
                this.achievements[achievement.id] = achievement;
        }
    }

    /// <summary>
    /// Pass in the ID of the achievement you want to check
    /// </summary>
    /// <param name="achievementID"></param>
    /// <returns></returns>
    public bool IsAchievementComplete(string achievementID)
    {
        // Unknown ids count as not complete.
        if (achievements.ContainsKey(achievementID))
            return achievements[achievementID].completed;

        return false;
    }

    /// <summary>
    /// Returns the IAchievment object for the given achievementID.
    /// </summary>
    /// <param name="achievementID"></param>
    /// <returns></returns>
    public IAchievement GetAchievement(string achievementID)
    {
        // Returns null for ids not in the cache, including before the first load.
        if (achievements.ContainsKey(achievementID))
            return achievements[achievementID];

        return null;
    }

    // This function gets called when the reset acheivement call has ended
    private void ResetAchievementsHandler(bool status)
    {
        if (status)
        {
            if (achievements.Count > 0)
                achievements.Clear();

            LoadAchievements();

            if (Debug.isDebugBuild)
                Debug.Log("Achievements successfully resetted!");
        }
        else
        {
            if (Debug.isDebugBuild)
                Debug.Log("Achievements reset failure!");
        }
    }

    #endregion
}
