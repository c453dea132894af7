using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the console and the stored prefs, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scripts
{
    // Adds the script to a new object and sends it Start, as the start does.
    public static T Started<T>() where T : MonoBehaviour, new()
    {
        GameObject gameObject = new GameObject();
        T script = gameObject.AddComponent<T>();
        gameObject.SendMessage("Start");
        return script;
    }

    // Starts a fresh AchievementsManager and GooglePlayGameServiceScript, as at the game's start.
    public static AchievementsManager StartedManager()
    {
        AchievementsManager.Instance = null;
        GooglePlayGameServiceScript.Instance = null;
        Started<GooglePlayGameServiceScript>();
        return Started<AchievementsManager>();
    }

    // What the action writes to the console.
    public static string Console(Action action)
    {
        TextWriter previous = System.Console.Out;
        StringWriter output = new StringWriter();
        System.Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            System.Console.SetOut(previous);
        }
        return output.ToString();
    }
}
