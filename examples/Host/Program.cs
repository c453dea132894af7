// The start: plays the engine's part for the game's scripts. It makes their objects, starts them
// and runs one second of frames.
using System;
using System.Globalization;
using CodeStage.AntiCheat.Examples;
using UnityEngine;

GameObject services = new GameObject();
services.AddComponent<GooglePlayGameServiceScript>();
GameObject achievements = new GameObject();
achievements.AddComponent<AchievementsManager>();
GameObject rotator = new GameObject();
rotator.AddComponent<ActRotatorExample>();

services.SendMessage("Start");
achievements.SendMessage("Start");
rotator.SendMessage("Start");

for (int frame = 0; frame < 60; frame++)
{
    Time.deltaTime = 1f / 60;
    rotator.SendMessage("Update");
}

Console.WriteLine("rotator turned " + rotator.transform.eulerAngles.y.ToString("0.###", CultureInfo.InvariantCulture) + " degrees about Y");
