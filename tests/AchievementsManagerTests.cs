using CodeStage.AntiCheat.ObscuredTypes;
using Xunit;

public class AchievementsManagerTests
{
    static string Unlocked(string achievementId)
    {
        return "ReportProgress(" + achievementId + ", 100)";
    }

    /// <summary>
    /// Step count fixed at 1, so a match only proves an increment of exactly one step.
    /// </summary>
    static string Incremented(string achievementId)
    {
        return "IncrementAchievement(" + achievementId + ", 1)";
    }

    [Fact]
    public void ChoicesAreStoredAndReadBack()
    {
        AchievementsManager manager = Scripts.StartedManager();

        manager.SetSelectedScene(2);
        manager.SetSelectedCar(4);
        manager.SetUnlockedCarData("Truck");

        Assert.Equal(2, manager.GetSelectedScene());
        Assert.Equal(4, manager.GetSelectedCar());
        // The owned flag is read straight from the prefs, under the car name followed by "Owned".
        Assert.Equal(1, ObscuredPrefs.GetInt("TruckOwned"));
    }

    [Fact]
    public void OverallCashUnlocksEveryThresholdReached()
    {
        AchievementsManager manager = Scripts.StartedManager();
        // 2600 passes the 500, 1000 and 2500 thresholds but not 5000, so three unlocks are
        // expected and the fourth must be absent.
        ObscuredPrefs.SetInt("Currency", 2600);

        string output = Scripts.Console(manager.CheckOverallCashAchievement);

        Assert.Contains(Unlocked("ACHIEVEMENT_ID_CASH_OVERALL_500"), output);
        Assert.Contains(Unlocked("ACHIEVEMENT_ID_CASH_OVERALL_1000"), output);
        Assert.Contains(Unlocked("ACHIEVEMENT_ID_CASH_OVERALL_2500"), output);
        Assert.DoesNotContain(Unlocked("ACHIEVEMENT_ID_CASH_OVERALL_5000"), output);
    }

    [Fact]
    public void SceneCashChecksTheSelectedScene()
    {
        AchievementsManager manager = Scripts.StartedManager();
        // Scene 3 is selected, so only its cash is expected to be checked. 1500 reaches the 500
        // and 1500 thresholds but not 2500, and the 5000 written for scene 1 must produce no SUNNY
        // output at all.
        manager.SetSelectedScene(3);

        string output = Scripts.Console(() => {
            manager.SetSceneCash(3, 1500);
            manager.SetSceneCash(1, 5000);
        });

        Assert.Contains(Unlocked("ACHIEVEMENT_ID_CASH_RAINY_500"), output);
        Assert.Contains(Unlocked("ACHIEVEMENT_ID_CASH_RAINY_1500"), output);
        Assert.DoesNotContain(Unlocked("ACHIEVEMENT_ID_CASH_RAINY_2500"), output);
        Assert.DoesNotContain("ACHIEVEMENT_ID_CASH_SUNNY", output);
    }

    [Fact]
    public void OverallCrashUnlocksOnlyOnAMilestoneAndAlwaysIncrements()
    {
        AchievementsManager manager = Scripts.StartedManager();
        manager.SetSelectedScene(2);
        // 9 stored plus 1 added gives 10, the first crash milestone. The four one-step increments
        // are expected on this crash as well.
        ObscuredPrefs.SetInt("CarCrash", 9);

        string output = Scripts.Console(() => manager.SetOverallCarCrash(1));

        Assert.Contains(Unlocked("ACHIEVEMENT_ID_CRASH_OVERALL_10"), output);
        foreach (string achievementId in new[] { "ACHIEVEMENT_ID_LOBBY", "ACHIEVEMENT_ID_RACE", "ACHIEVEMENT_ID_SHOP", "ACHIEVEMENT_ID_MAP_NIGHT" })
        {
            Assert.Contains(Incremented(achievementId), output);
        }

        // 10 plus 17 gives 27, which passes 25 but not 50.
        output = Scripts.Console(() => manager.SetOverallCarCrash(17));

        Assert.Equal(27, manager.GetOverallCarCrash());
        Assert.Contains(Unlocked("ACHIEVEMENT_ID_CRASH_OVERALL_25"), output);
        Assert.DoesNotContain(Unlocked("ACHIEVEMENT_ID_CRASH_OVERALL_50"), output);
        Assert.Contains(Incremented("ACHIEVEMENT_ID_MAP_NIGHT"), output);
    }

    [Fact]
    public void SceneCrashAddsOneAndUnlocksItsMilestone()
    {
        AchievementsManager manager = Scripts.StartedManager();
        manager.SetSelectedScene(2);
        // 4 stored plus the single crash SetSceneCarCrash adds gives 5, the scene's first
        // milestone.
        ObscuredPrefs.SetInt("Scene2CarCrash", 4);

        string output = Scripts.Console(() => manager.SetSceneCarCrash(2));

        Assert.Equal(5, manager.GetSceneCarCrash(2));
        Assert.Contains(Unlocked("ACHIEVEMENT_ID_CRASH_NIGHT_5"), output);
    }

    [Fact]
    public void CrashAndCashLeaderboardsGetTheStoredTotals()
    {
        AchievementsManager manager = Scripts.StartedManager();
        // Each leaderboard is expected to receive the stored total for its key unchanged, so the
        // distinct values show which key feeds which board.
        ObscuredPrefs.SetInt("CarCrash", 12);
        ObscuredPrefs.SetInt("Scene1CarCrash", 3);
        ObscuredPrefs.SetInt("Scene2CarCrash", 5);
        ObscuredPrefs.SetInt("Scene3CarCrash", 7);
        ObscuredPrefs.SetInt("Currency", 900);

        string output = Scripts.Console(() => {
            manager.SetLeaderboard_PlayedGames_Overall();
            manager.SetLeaderboard_PlayedGames_Sunny();
            manager.SetLeaderboard_PlayedGames_Night();
            manager.SetLeaderboard_PlayedGames_Rainy();
            manager.SetLeaderboard_Cash();
        });

        Assert.Contains("ReportScore(12, LEADERBOARD_ID_CRASH_OVERALL)", output);
        Assert.Contains("ReportScore(3, LEADERBOARD_ID_CRASH_SUNNY)", output);
        Assert.Contains("ReportScore(5, LEADERBOARD_ID_CRASH_NIGHT)", output);
        Assert.Contains("ReportScore(7, LEADERBOARD_ID_CRASH_RAINY)", output);
        Assert.Contains("ReportScore(900, LEADERBOARD_ID_CASH_OVERALL)", output);
    }

    [Fact]
    public void DistanceIsRoundedUnlockedAndSubmitted()
    {
        AchievementsManager manager = Scripts.StartedManager();
        manager.SetSelectedScene(1);

        // 2.5 is expected to read back as 2, so the stored distance is whole and this value goes
        // down rather than up. Scene 3's 7 passes the 5 threshold but not 10.
        manager.SetSceneDistance(1, 2.5f);
        manager.SetSceneDistance(2, 4);
        manager.SetSceneDistance(3, 7);
        string output = Scripts.Console(() => {
            manager.CheckSceneDistanceAchievements(1);
            manager.CheckSceneDistanceAchievements(3);
            manager.SetLeaderboard_Distance_Sunny();
            manager.SetLeaderboard_Distance_Night();
            manager.SetLeaderboard_Distance_Rainy();
        });

        Assert.Equal(2, manager.GetSceneDistance(1));
        Assert.Contains(Unlocked("ACHIEVEMENT_ID_DISTANCE_SUNNY_2"), output);
        Assert.Contains(Unlocked("ACHIEVEMENT_ID_DISTANCE_RAINY_5"), output);
        Assert.DoesNotContain(Unlocked("ACHIEVEMENT_ID_DISTANCE_RAINY_10"), output);
        Assert.Contains("ReportScore(2, LEADERBOARD_ID_DISTANCE_SUNNY)", output);
        Assert.Contains("ReportScore(4, LEADERBOARD_ID_DISTANCE_NIGHT)", output);
        Assert.Contains("ReportScore(7, LEADERBOARD_ID_DISTANCE_RAINY)", output);
    }
}
