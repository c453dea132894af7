/*
 * Keeps the player's statistics (cash, car crashes, distance per scene, selected scene and car) in
 * ObscuredPrefs and turns them into achievement unlocks, incremental achievement steps and
 * leaderboard submissions through GooglePlayGameServiceScript.Instance. Setter methods write a
 * prefs key, refresh the private cached fields through FetchLatestStats, and some then run the
 * matching check. Check methods compare the cached fields with fixed milestones and send one
 * unlock request for each milestone met, so they depend on the cache having been refreshed since
 * the last write. Scene methods take an index of 1, 2 or 3 that is spliced into the key name;
 * other indexes still read and write their own keys but match no milestone branch.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


/// <summary>
/// Used as a single persistent object that other scripts reach through the static Instance field
/// rather than through a scene reference.
/// </summary>
public class AchievementsManager : MonoBehaviour {

    /// <summary>
    /// Stays null until the first Start has run, so callers reaching it earlier would get a null
    /// reference.
    /// </summary>
    public static AchievementsManager Instance;

    //variables used for throughout the whole game
    int totalPlayerCash;

    /// <summary>
    /// Cached copies of the per-scene cash keys, one field per scene index 1 to 3. Only
    /// FetchLatestStats fills them.
    /// </summary>
    int totalCashScene1;
    int totalCashScene2;
    int totalCashScene3;

    /// <summary>
    /// Cached copy of the "CarCrash" key, the running total across all scenes.
    /// </summary>
    int totalCarCrash;

    /// <summary>
    /// Cached per-scene crash counts, read by CheckSceneCarCrashAchievement and the three per-scene
    /// crash leaderboard methods.
    /// </summary>
    int totalCarCrash1;
    int totalCarCrash2;
    int totalCarCrash3;

    /// <summary>
    /// Held as long, but the stored values come from ObscuredPrefs.GetInt, so they never exceed the
    /// int range.
    /// </summary>
    long distance1;
    long distance2;
    long distance3;

	// Use this for initialization
	void Start () {
        // Unity's bool conversion of an Object is false for null and for destroyed objects, so
        // only a live earlier instance makes this object the duplicate.
        if (Instance)
        {
            DestroyImmediate(gameObject);
        }
        else
        {
            // Keeps the device display from dimming or sleeping while the game runs, set once by
            // the surviving instance.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            // Keeping the object across scene loads lets Instance and the cached stats outlive the
            // scene that created them.
            DontDestroyOnLoad(gameObject);
            Instance = this;
        }

        // Runs in both branches, after the singleton decision.
        FetchLatestStats();
	}

    /// <summary>
    /// Reloads all eleven cached fields from ObscuredPrefs. Every check that reads the fields sees
    /// a stored change only after this has run, which is why most setters call it right after
    /// writing.
    /// </summary>
    void FetchLatestStats()
    {
        //fetch latest stats upon starting
        totalPlayerCash = GetOverallCash();

        // Unset scene keys read as 0, so a new player starts with no milestone met.
        totalCashScene1 = GetSceneCash(1);
        totalCashScene2 = GetSceneCash(2);
        totalCashScene3 = GetSceneCash(3);

        totalCarCrash = GetOverallCarCrash();

        totalCarCrash1 = GetSceneCarCrash(1);
        totalCarCrash2 = GetSceneCarCrash(2);
        totalCarCrash3 = GetSceneCarCrash(3);

        // Distances are read here too, so CheckSceneDistanceAchievements sees values written by
        // SetSceneDistance only after this refresh.
        distance1 = GetSceneDistance(1);
        distance2 = GetSceneDistance(2);
        distance3 = GetSceneDistance(3);
    }

    /// <summary>
    /// Builds the key by appending "Owned" to the given name, so a name "X" writes "XOwned" = 1.
    /// Calling it again rewrites the same value.
    /// </summary>
    public void SetUnlockedCarData(string carName)
    {
        //unlock or set the data of the specified car
        ObscuredPrefs.SetInt(carName + "Owned", 1);
    }

    //save index of the latest scene of the end
    public void SetSelectedScene(int sceneIndex)
    {
        // SetSceneCash, SetSceneCarCrash and IncrementAchievements read this key to decide which
        // scene's achievements to examine.
        ObscuredPrefs.SetInt("SelectedScene", sceneIndex);

        print("selected scene index: " + sceneIndex);
        
    }

    //save the index of the latest car used of the player
    public void SetSelectedCar(int carIndex)
    {
        // Nothing in this class reads this key apart from GetSelectedCar.
        ObscuredPrefs.SetInt("SelectedCar", carIndex);
    }

    //get the index of the scene of the player
    public int GetSelectedScene()
    {
        // Returns scene 1 when the key has never been written.
        return ObscuredPrefs.GetInt("SelectedScene", 1); //default scene
    }

    //get the index of the car of the player
    public int GetSelectedCar()
    {
        // Returns car 0 when the key has never been written.
        return ObscuredPrefs.GetInt("SelectedCar", 0); //defailt car
    }

    //get the overall of the PlayerCash of the Player
    public int GetOverallCash()
    {
        // Nothing in this class writes "Currency"; it is a separate key from the per-scene
        // "Scene{n}Currency" keys and is only read here.
        return ObscuredPrefs.GetInt("Currency");
    }

    //check the overall cash achievements for all three scenes
    public void CheckOverallCashAchievement()
    {
        // Refreshes first, because totalPlayerCash is otherwise only as current as the last fetch.
        FetchLatestStats();

        // Each threshold is tested on its own, so a total of 3000 sends the 500, 1000 and 2500
        // unlocks, and 100000 sends all seven. Every call re-sends every milestone at or below the
        // total.
        if (totalPlayerCash >= 500)
        {
            print("Unlock Overall Cash Achievement: 500");
            GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_OVERALL_500");
        }

        if (totalPlayerCash >= 1000)
        {
            print("Unlock Overall Cash Achievement: 1000");
            GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_OVERALL_1000");
        }

        if (totalPlayerCash >= 2500)
        {
            print("Unlock Overall Cash Achievement: 2500");
            GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_OVERALL_2500");
        }

        if (totalPlayerCash >= 5000)
        {
            print("Unlock Overall Cash Achievement: 5000");
            GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_OVERALL_5000");
        }

        if (totalPlayerCash >= 10000)
        {
            print("Unlock Overall Cash Achievement: 10000");
            GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_OVERALL_10000");
        }

        if (totalPlayerCash >= 50000)
        {
            print("Unlock Overall Cash Achievement: 50000");
            GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_OVERALL_50000");
        }

        if (totalPlayerCash >= 100000)
        {
            print("Unlock Overall Cash Achievement: 100000");
            GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_OVERALL_100000");
        }
        
    }
    //===============================
    //Check the cash numbers per scene
    //If it reaches the required numbers
    //Unlock each per numbers
    //===============================
    public void CheckSceneCashAchievement(int levelIndex)
    {
        // Reads the cached per-scene cash without refreshing it, so a direct call sees whatever
        // the last fetch loaded; SetSceneCash refreshes before calling. With 2000 cached for scene
        // 1, the 500 and 1500 unlocks are sent. An index outside 1 to 3 sends nothing.
        if (levelIndex == 1)
        {
            if (totalCashScene1 >= 500)
            {
                print("Unlock Sunny Scene 1 Cash Achievement: 500");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_SUNNY_500");
            }

            if (totalCashScene1 >= 1500)
            {
                print("Unlock Sunny Scene 1 Cash Achievement: 1500");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_SUNNY_1500");
            }

            if (totalCashScene1 >= 2500)
            {
                print("Unlock Sunny Scene 1 Cash Achievement: 2500");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_SUNNY_2500");
            }

            if (totalCashScene1 >= 5000)
            {
                print("Unlock Sunny Scene 1 Cash Achievement: 5000");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_SUNNY_5000");
            }

            if (totalCashScene1 >= 10000)
            {
                print("Unlock Sunny Scene 1 Cash Achievement: 10000");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_SUNNY_10000");
            }

        }

        else if (levelIndex == 2)
        {
            // Same thresholds as scene 1, tested against the cached scene 2 total.
            if (totalCashScene2 >= 500)
            {
                print("Unlock Night Scene 2 Cash Achievement: 500");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_NIGHT_500");
            }

            if (totalCashScene2 >= 1500)
            {
                print("Unlock Night Scene 2 Cash Achievement: 1500");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_NIGHT_1500");
            }

            if (totalCashScene2 >= 2500)
            {
                print("Unlock Night Scene 2 Cash Achievement: 2500");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_NIGHT_2500");
            }

            if (totalCashScene2 >= 5000)
            {
                print("Unlock Night Scene 2 Cash Achievement: 5000");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_NIGHT_5000");
            }

            if (totalCashScene2 >= 10000)
            {
                print("Unlock Night Scene 2 Cash Achievement: 10000");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_NIGHT_10000");
            }
        }

        else if (levelIndex == 3)
        {
            // Same thresholds again, tested against the cached scene 3 total.
            if (totalCashScene3 >= 500)
            {
                print("Unlock Rainy Scene 3 Cash Achievement: 500");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_RAINY_500");
            }

            if (totalCashScene3 >= 1500)
            {
                print("Unlock Rainy Scene 3 Cash Achievement: 1500");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_RAINY_1500");
            }

            if (totalCashScene3 >= 2500)
            {
                print("Unlock Rainy Scene 3 Cash Achievement: 2500");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_RAINY_2500");
            }

            if (totalCashScene3 >= 5000)
            {
                print("Unlock Rainy Scene 3 Cash Achievement: 5000");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_RAINY_5000");
            }

            if (totalCashScene3 >= 10000)
            {
                print("Unlock Night Scene 3 Cash Achievement: 10000");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CASH_RAINY_10000");
            }
        }
        
    }

    //set the Cash of the specified scene level
    public void SetSceneCash(int levelIndex, int playerCash)
    {
        // Overwrites the stored value rather than adding to it; for levelIndex 3 the key is
        // "Scene3Currency".
        ObscuredPrefs.SetInt("Scene" + levelIndex.ToString() + "Currency", playerCash);
        // The refresh must come before the check, which reads only the cached fields.
        FetchLatestStats();

        // The scene checked is the stored selected scene, read from prefs, and not the levelIndex
        // argument.
        CheckSceneCashAchievement(GetSelectedScene());
    }

    //get the cash numbers per scene
    public int GetSceneCash(int levelIndex)
    {
        // Unset keys return 0.
        return ObscuredPrefs.GetInt("Scene" + levelIndex.ToString() + "Currency",0);
    }

    //set car crashes overall and check the achievements accordingly
    public void SetOverallCarCrash(int num)
    {
        //add the number of car crash (total num of car crash across scenes)
        ObscuredPrefs.SetInt("CarCrash", GetOverallCarCrash() + num);

        // The check also calls IncrementAchievements, so each call here advances the incremental
        // achievements by exactly one step whatever num is.
        CheckOverallCarCrashAchievement();
    }

    //Get the overall car crashes
    public int GetOverallCarCrash()
    {
        // Unset key returns 0.
        return ObscuredPrefs.GetInt("CarCrash", 0);
    }

    //===============================
    //Check the overall car crash
    //If it reaches the required numbers
    //Unlock each per numbers
    //===============================
    public void CheckOverallCarCrashAchievement()
    {
        // Needed because SetOverallCarCrash changed only the prefs key, not totalCarCrash.
        FetchLatestStats();

        // Independent >= tests, as in CheckOverallCashAchievement, so a total that jumps past a
        // milestone still unlocks it. Every milestone at or below the total is sent again on each
        // call.
        if (totalCarCrash >= 10)
        {
            print("Unlock Overall Car Crash Achievement: 10");
            GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_OVERALL_10");
        }

        if (totalCarCrash >= 25)
        {
            print("Unlock Overall Car Crash Achievement: 25");
            GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_OVERALL_25");
        }

        if (totalCarCrash >= 50)
        {
            print("Unlock Overall Car Crash Achievement: 50");
            GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_OVERALL_50");
        }

        if (totalCarCrash >= 100)
        {
            print("Unlock Overall Car Crash Achievement: 100");
            GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_OVERALL_100");
        }

        if (totalCarCrash >= 150)
        {
            print("Unlock Overall Car Crash Achievement: 150");
            GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_OVERALL_150");
        }

        if (totalCarCrash >= 250)
        {
            print("Unlock Overall Car Crash Achievement: 250");
            GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_OVERALL_250");
        }

        if (totalCarCrash >= 500)
        {
            print("Unlock Overall Car Crash Achievement: 500");
            GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_OVERALL_500");
        }

        // Runs on every call, even when the total meets no milestone.
        IncrementAchievements();
    }

    //===============================
    //Increment Achievements 
    //incrementally bcz after each run, meaning finish race
    //That'll count as one run
    //===============================
    void IncrementAchievements()
    {
        // Each of these three advances by one step per call, with no scene condition.
        GooglePlayGameServiceScript.Instance.IncrementAchievement("ACHIEVEMENT_ID_LOBBY", 1);
        GooglePlayGameServiceScript.Instance.IncrementAchievement("ACHIEVEMENT_ID_RACE", 1);
        GooglePlayGameServiceScript.Instance.IncrementAchievement("ACHIEVEMENT_ID_SHOP", 1);

        // The selected scene is read from prefs for each comparison. A stored scene outside 1 to 3
        // advances only the three achievements above.
        if (GetSelectedScene() == 1)//play the game in sunny scene
        {
            GooglePlayGameServiceScript.Instance.IncrementAchievement("ACHIEVEMENT_ID_MAP_SUNNY", 1);
        }

        else if (GetSelectedScene() == 2)//play the game in night scene
        {
            GooglePlayGameServiceScript.Instance.IncrementAchievement("ACHIEVEMENT_ID_MAP_NIGHT", 1);
        }

        else if (GetSelectedScene() == 3)//play the game in rainy scene
        {
            GooglePlayGameServiceScript.Instance.IncrementAchievement("ACHIEVEMENT_ID_MAP_RAINY", 1);
        }
    }

    //Set scene car crash per Scene
    public void SetSceneCarCrash(int levelIndex)
    {
        // Adds one to the stored count for levelIndex: a stored 4 becomes 5, which the scene check
        // then matches exactly.
        ObscuredPrefs.SetInt("Scene" + levelIndex.ToString() + "CarCrash", GetSceneCarCrash(levelIndex) + 1);
        // Refreshes so the exact-match check sees the count just written.
        FetchLatestStats();

        // Examines the stored selected scene, whose cached count was refreshed along with all the
        // others.
        CheckSceneCarCrashAchievement(GetSelectedScene());
    }

    //Get scene car crash per Scene
    public int GetSceneCarCrash(int levelIndex)
    {
        // Unset key returns 0.
        return ObscuredPrefs.GetInt("Scene" + levelIndex.ToString() + "CarCrash", 0);
    }

    //===============================
    //Check car crash per scene
    //If it reaches its required numbers
    //unlock each
    //===============================
    public void CheckSceneCarCrashAchievement(int levelIndex)
    {
        // Only one branch can fire per call. A count of 12 or 60 matches none, and a count of 10
        // matches only the second branch.
        if (levelIndex == 1)
        {
            // Exact-match milestones, unlike the overall crash check, so a count can only pass
            // through each value once per scene. The count grows by 1 per call, so no value is
            // skipped here.
            if (totalCarCrash1 == 5)
            {
                print("Unlock Sunny Scene 1 Car Crash Achievement: 5");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_SUNNY_5");
            }
            
            else if (totalCarCrash1 == 10)
            {
                print("Unlock Sunny Scene 1 Car Crash Achievement: 10");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_SUNNY_10");
            }

            else if (totalCarCrash1 == 15)
            {
                print("Unlock Sunny Scene 1 Car Crash Achievement: 15");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_SUNNY_15");
            }

            else if (totalCarCrash1 == 25)
            {
                print("Unlock Sunny Scene 1 Car Crash Achievement: 25");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_SUNNY_25");
            }

            else if (totalCarCrash1 == 50)
            {
                print("Unlock Sunny Scene 1 Car Crash Achievement: 50");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_SUNNY_50");
            }
            
        }

        else if (levelIndex == 2)
        {
            // Same exact-match milestones, against the cached scene 2 count.
            if (totalCarCrash2 == 5)
            {
                print("Unlock Night Scene 2 Car Crash Achievement: 5");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_NIGHT_5");
            }

            else if (totalCarCrash2 == 10)
            {
                print("Unlock Night Scene 2 Car Crash Achievement: 10");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_NIGHT_10");
            }

            else if (totalCarCrash2 == 15)
            {
                print("Unlock Night Scene 2 Car Crash Achievement: 15");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_NIGHT_15");
            }

            else if (totalCarCrash2 == 25)
            {
                print("Unlock Night Scene 2 Car Crash Achievement: 25");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_NIGHT_25");
            }

            else if (totalCarCrash2 == 50)
            {
                print("Unlock Night Scene 2 Car Crash Achievement: 50");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_NIGHT_50");
            }
        }

        else if (levelIndex == 3)
        {
            // Same exact-match milestones, against the cached scene 3 count.
            if (totalCarCrash3 == 5)
            {
                print("Unlock Rainy Scene 3 Car Crash Achievement: 5");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_RAINY_5");
            }

            else if (totalCarCrash3 == 10)
            {
                print("Unlock Rainy Scene 3 Car Crash Achievement: 10");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_RAINY_10");
            }

            else if (totalCarCrash3 == 15)
            {
                print("Unlock Rainy Scene 3 Car Crash Achievement: 15");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_RAINY_15");
            }

            else if (totalCarCrash3 == 25)
            {
                print("Unlock Rainy Scene 3 Car Crash Achievement: 25");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_RAINY_25");
            }

            else if (totalCarCrash3 == 50)
            {
                print("Unlock Rainy Scene 3 Car Crash Achievement: 50");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_CRASH_RAINY_50");
            }
        }
    }

    //===============================
    //Leaderboards Data
    //Set Data to the leaderboard accordingly based on Play game googles setting
    //Play Games _ Overall car crash
    //Play Games _ Sunny car crash
    //Play Games _ Night car crash
    //Play Games _ Rainy car crash
    //===============================
    public void SetLeaderboard_PlayedGames_Overall()
    {
        // Refreshes, then submits the cached total crash count, so the submitted value is the one
        // stored in prefs at this moment.
        FetchLatestStats();

        GooglePlayGameServiceScript.Instance.SubmitToLeaderboard("LEADERBOARD_ID_CRASH_OVERALL", totalCarCrash);
        print("submit " + totalCarCrash + " to the PLAYED GAMES _ OVERALL Leaderboard");
    }

    /// <summary>
    /// Submits the scene index 1 count, which may differ from the selected scene.
    /// </summary>
    public void SetLeaderboard_PlayedGames_Sunny()
    {
        FetchLatestStats();

        GooglePlayGameServiceScript.Instance.SubmitToLeaderboard("LEADERBOARD_ID_CRASH_SUNNY", totalCarCrash1);
        print("submit " + totalCarCrash1 + " to the PLAYED GAMES _ SUNNY Leaderboard");
    }

    /// <summary>
    /// Submits the scene index 2 count.
    /// </summary>
    public void SetLeaderboard_PlayedGames_Night()
    {
        FetchLatestStats();

        GooglePlayGameServiceScript.Instance.SubmitToLeaderboard("LEADERBOARD_ID_CRASH_NIGHT", totalCarCrash2);
        print("submit " + totalCarCrash2 + " to the PLAYED GAMES _ NIGHT Leaderboard");
    }

    /// <summary>
    /// Submits the scene index 3 count.
    /// </summary>
    public void SetLeaderboard_PlayedGames_Rainy()
    {
        FetchLatestStats();

        GooglePlayGameServiceScript.Instance.SubmitToLeaderboard("LEADERBOARD_ID_CRASH_RAINY", totalCarCrash3);
        print("submit " + totalCarCrash3 + " to the PLAYED GAMES _ RAINY Leaderboard");
    }

    //===============================
    //Leaderboards Data
    //Set Cash
    //Play Games _ Overall cash collected
    //===============================
    public void SetLeaderboard_Cash()
    {
        // Submits totalPlayerCash, which comes from the "Currency" key and not from the per-scene
        // cash keys.
        FetchLatestStats();

        GooglePlayGameServiceScript.Instance.SubmitToLeaderboard("LEADERBOARD_ID_CASH_OVERALL", totalPlayerCash);
        print("submit " + totalPlayerCash + " to the PLAYER CASH Leaderboard");
    }

    //===============================
    //Leaderboards Data
    //Set Distance
    //Play Games _ Distance travelled _ sunny
    //Play Games _ Distance travelled _ night
    //Play Games _ Distance travelled _ rainy
    //===============================
    public void SetLeaderboard_Distance_Sunny()
    {
        FetchLatestStats();

        // Each distance submitter reads its own scene's distance, whichever scene is selected. The
        // value is read fresh through Instance, not from the cached distance fields.
        GooglePlayGameServiceScript.Instance.SubmitToLeaderboard("LEADERBOARD_ID_DISTANCE_SUNNY", Instance.GetSceneDistance(1));
        // The log reads the prefs value a second time instead of reusing the submitted number.
        print("submit " + Instance.GetSceneDistance(1) + " to the DISTANCE _ SUNNY Leaderboard");
    }

    public void SetLeaderboard_Distance_Night()
    {
        FetchLatestStats();

        GooglePlayGameServiceScript.Instance.SubmitToLeaderboard("LEADERBOARD_ID_DISTANCE_NIGHT", Instance.GetSceneDistance(2));
        print("submit " + Instance.GetSceneDistance(2) + " to the DISTANCE _ NIGHT Leaderboard");
    }

    public void SetLeaderboard_Distance_Rainy()
    {
        FetchLatestStats();

        GooglePlayGameServiceScript.Instance.SubmitToLeaderboard("LEADERBOARD_ID_DISTANCE_RAINY", Instance.GetSceneDistance(3));
        print("submit " + Instance.GetSceneDistance(3) + " to the DISTANCE _ RAINY Leaderboard");
    }

    //Set distance per scene
    public void SetSceneDistance(int levelIndex, float distance)
    {
        // Overwrites the stored distance rather than adding to it or keeping the larger value.
        // Convert.ToInt32 rounds to the nearest integer with ties to even, so 2.4 becomes 2, 2.5
        // becomes 2 and 3.5 becomes 4. A value outside the int range throws OverflowException
        // before anything is written.
        ObscuredPrefs.SetInt("Scene" + levelIndex.ToString() + "Distance", System.Convert.ToInt32(distance));
        // No achievement check runs here. The refresh is what makes the new distance visible to a
        // later CheckSceneDistanceAchievements call.
        FetchLatestStats();
    }

    //Get distance per scene
    public long GetSceneDistance(int levelIndex)
    {
        // The int read from prefs is widened to long for the return type.
        return ObscuredPrefs.GetInt("Scene" + levelIndex.ToString() + "Distance", 0);
    }

    //===============================
    //Check distance travelled per scene
    //If it reaches the required numbers
    //Unlock each
    //===============================
    public void CheckSceneDistanceAchievements(int levelIndex) 
    {
        // Works only from the cached distance fields and never refreshes them, so it should follow
        // SetSceneDistance or another refresh to see current values. These log lines show the
        // cached values it is about to use.
        print(" === I AM IN ===");
        print("level index: " + levelIndex);
        print("distance 1: " + distance1);
        print("distance 2: " + distance2);
        print("distance 3: " + distance3);
        
        // Independent >= tests, so a distance between or above the milestones still unlocks every
        // one it has passed. Indexes outside 1 to 3 only produce the log lines.
        if (levelIndex == 1)
        {
            //Sunny Distance Travelled Achievements
            if (distance1 >= 1)
            {
                // A cached distance of 4 sends the 1, 2, 3 and 4 unlocks; a distance of 7 sends
                // those plus 5, but not 10.
                print("Unlock Sunny Scene 1 Distance Achievement: 1");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_SUNNY_1");
            }

            if (distance1 >= 2)
            {
                print("Unlock Sunny Scene 1 Distance Achievement: 2");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_SUNNY_2");
            }

            if (distance1 >= 3)
            {
                print("Unlock Sunny Scene 1 Distance Achievement: 3");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_SUNNY_3");
            }

            if (distance1 >= 4)
            {
                print("Unlock Sunny Scene 1 Distance Achievement: 4");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_SUNNY_4");
            }

            if (distance1 >= 5)
            {
                print("Unlock Sunny Scene 1 Distance Achievement: 5");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_SUNNY_5");
            }

            if (distance1 >= 10)
            {
                print("Unlock Sunny Scene 1 Distance Achievement: 10");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_SUNNY_10");
            }
        }

        else if (levelIndex == 2)
        {
            //Night Distance Travelled Achievements
            if (distance2 >= 1)
            {
                // Night thresholds match the sunny ones and are tested against distance2.
                print("Unlock Night Scene 2 Distance Achievement: 1");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_NIGHT_1");
            }

            if (distance2 >= 2)
            {
                print("Unlock Night Scene 2 Distance Achievement: 2");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_NIGHT_2");
            }

            if (distance2 >= 3)
            {
                print("Unlock Night Scene 2 Distance Achievement: 3");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_NIGHT_3");
            }

            if (distance2 >= 4)
            {
                print("Unlock Night Scene 2 Distance Achievement: 4");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_NIGHT_4");
            }

            if (distance2 >= 5)
            {
                print("Unlock Night Scene 2 Distance Achievement: 5");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_NIGHT_5");
            }

            if (distance2 >= 10)
            {
                print("Unlock Night Scene 2 Distance Achievement: 10");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_NIGHT_10");
            }
        }

        else if (levelIndex == 3)
        {
            //Rainy Distance Travelled Achievements
            if (distance3 >= 1)
            {
                // Rainy thresholds match the sunny ones and are tested against distance3.
                print("Unlock Rainy Scene 3 Distance Achievement: 1");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_RAINY_1");
            }

            if (distance3 >= 2)
            {
                print("Unlock Rainy Scene 3 Distance Achievement: 2");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_RAINY_2");
            }

            if (distance3 >= 3)
            {
                print("Unlock Rainy Scene 3 Distance Achievement: 3");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_RAINY_3");
            }

            if (distance3 >= 4)
            {
                print("Unlock Rainy Scene 3 Distance Achievement: 4");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_RAINY_4");
            }

            if (distance3 >= 5)
            {
                print("Unlock Rainy Scene 3 Distance Achievement: 5");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_RAINY_5");
            }

            if (distance3 >= 10)
            {
                print("Unlock Rainy Scene 3 Distance Achievement: 10");
                GooglePlayGameServiceScript.Instance.UnlockAchievement("ACHIEVEMENT_ID_DISTANCE_RAINY_10");
            }

        }


        // Printed on every call, including for indexes that matched no branch.
        print(" === I AM OUT ===");
    }

}
