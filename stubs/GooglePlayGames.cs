// Stand-in for the Google Play Games plug-in and the engine's Social API, a sign-in, leaderboard
// and achievement service: signing in signs a local player in at once; reported scores and
// achievements are kept here, the last value per id, and printed. Nothing leaves this machine.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowAchievementsUI();
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active { get; set; }

        public static ILocalUser localUser => Active.localUser;

        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);

        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static readonly PlayGamesPlatform instance = new PlayGamesPlatform();

        public static bool DebugLogEnabled { get; set; }

        public readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        public readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

        public ILocalUser localUser { get; } = new LocalUser();

        public static void Activate() => Social.Active = instance;

        /// <summary>
        /// The silent argument is ignored and sign-in always succeeds at once, unlike the plug-in,
        /// which signs in through the Play Games service and can fail.
        /// </summary>
        public void Authenticate(Action<bool> callback, bool silent) => localUser.Authenticate(callback);

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = score;
            Console.WriteLine("Google Play: score " + score + " on " + board);
            callback(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            achievements[achievementID] = progress;
            Console.WriteLine("Google Play: achievement " + achievementID + " at " + progress + "%");
            callback(true);
        }

        /// <summary>
        /// Prints the stored scores instead of opening the service's leaderboard screen.
        /// </summary>
        public void ShowLeaderboardUI()
        {
            foreach (var score in scores)
                Console.WriteLine("Leaderboard " + score.Key + ": " + score.Value);
        }

        public void ShowAchievementsUI()
        {
            foreach (var achievement in achievements)
                Console.WriteLine("Achievement " + achievement.Key + ": " + achievement.Value + "%");
        }

        class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                Console.WriteLine("Google Play: signed in");
                callback(true);
            }
        }
    }
}
