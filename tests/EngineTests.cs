using CodeStage.AntiCheat.Examples;
using UnityEngine;
using Xunit;

public class EngineTests
{
    [Fact]
    public void FirstManagerToStartStaysAndSecondIsDestroyed()
    {
        // Instance is static and may still hold a manager from an earlier test, so it is cleared
        // first.
        AchievementsManager.Instance = null;
        Screen.sleepTimeout = 0;

        AchievementsManager first = Scripts.Started<AchievementsManager>();
        Assert.Same(first, AchievementsManager.Instance);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);

        AchievementsManager second = Scripts.Started<AchievementsManager>();
        // The bool conversion is false once DestroyImmediate has run on the object.
        Assert.False(second);
        Assert.False(second.gameObject);
        Assert.Same(first, AchievementsManager.Instance);
        Assert.True(first);
    }

    [Fact]
    public void RotatorTurnsAboutYBySpeedTimesTime()
    {
        ActRotatorExample rotator = new GameObject().AddComponent<ActRotatorExample>();
        rotator.speed = 30;

        for (int frame = 0; frame < 2; frame++)
        {
            Time.deltaTime = 0.5f;
            rotator.gameObject.SendMessage("Update");
        }

        // Two frames of 0.5 seconds at speed 30 give 30 degrees.
        Assert.Equal(30f, rotator.transform.eulerAngles.y);
        Assert.Equal(0f, rotator.transform.eulerAngles.x);
        Assert.Equal(0f, rotator.transform.eulerAngles.z);
    }
}
