// Plain stand-in for Google Play Games Services, a sign-in and achievement service that is not
// rebuilt here: each call writes what it received to the console and reports success.
using System;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Console.WriteLine("Play Games: ReportProgress(" + achievementID + ", " + progress + ")");
            callback(true);
        }

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
        {
            Console.WriteLine("Play Games: IncrementAchievement(" + achievementID + ", " + steps + ")");
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("Play Games: ReportScore(" + score + ", " + board + ")");
            callback(true);
        }
    }
}
