// Stand-in for the Google Play Games plugin, a sign-in service that can't be had here: sign-in and
// score reports answer false and print a line.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static bool DebugLogEnabled;

        /// <summary>Makes Play Games the Social platform.</summary>
        public static void Activate() => Social.Active = new PlayGamesPlatform();

        public ILocalUser localUser => this;

        public void Authenticate(Action<bool> callback)
        {
            Console.WriteLine("Play Games: no sign-in here");
            callback(false);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine($"Play Games: score {score} for {board} not reported");
            callback(false);
        }
    }
}
