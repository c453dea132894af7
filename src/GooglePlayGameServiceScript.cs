using UnityEngine;
using GooglePlayGames;


/// <summary>
/// Singleton that hands the game's achievement unlocks, increments and leaderboard scores on to
/// Google Play Games.
/// </summary>
public class GooglePlayGameServiceScript : MonoBehaviour {

    /// <summary>
    /// Set by the first instance to run Start. AchievementsManager reaches Google Play Games
    /// through it from any scene.
    /// </summary>
    public static GooglePlayGameServiceScript Instance;

    // Use this for initialization
    void Start () {
        // A second copy, such as one from reloading the scene that holds this object, is destroyed
        // so only the first survives scene loads.
        if (Instance)
        {
            DestroyImmediate(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
            Instance = this;
        }
    }

    //unlock the achievement by reporting it fully done
    public void UnlockAchievement(string achievementId)
    {
        PlayGamesPlatform.Instance.ReportProgress(achievementId, 100.0, (bool success) => {
            print("unlock " + achievementId + (success ? " succeeded" : " failed"));
        });
    }

    //add steps to an incremental achievement
    public void IncrementAchievement(string achievementId, int steps)
    {
        PlayGamesPlatform.Instance.IncrementAchievement(achievementId, steps, (bool success) => {
            print("increment " + achievementId + " by " + steps + (success ? " succeeded" : " failed"));
        });
    }

    //post the score to the leaderboard
    public void SubmitToLeaderboard(string leaderboardId, long score)
    {
        PlayGamesPlatform.Instance.ReportScore(score, leaderboardId, (bool success) => {
            print("submit " + score + " to " + leaderboardId + (success ? " succeeded" : " failed"));
        });
    }
}
