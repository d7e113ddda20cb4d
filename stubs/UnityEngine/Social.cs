// Stand-in for the engine's Social API and the sign-in and game service behind it: neither can be
// had here. Not signed in until Authenticate is called, which signs the local user in; reports of
// a signed-in user are recorded in EngineHost.scores and EngineHost.progress for a run to read back.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        public static ILocalUser localUser { get { return EngineHost.localUser; } }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Report(EngineHost.scores, board, score, callback);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Report(EngineHost.progress, achievementID, progress, callback);
        }

        static void Report(List<KeyValuePair<string, double>> record, string id, double value, Action<bool> callback)
        {
            if (localUser.authenticated) record.Add(new KeyValuePair<string, double>(id, value));
            if (callback != null) callback(localUser.authenticated);
        }

        /// <summary>No service screen is drawn: it is counted, and the recorded progress printed.</summary>
        public static void ShowAchievementsUI()
        {
            EngineHost.achievementsShown++;
            foreach (KeyValuePair<string, double> achievement in EngineHost.progress)
                Debug.Log("achievement " + achievement.Key + ": " + achievement.Value);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    class LocalUser : ILocalUser
    {
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            if (callback != null) callback(true);
        }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public static class GameCenterPlatform
    {
        /// <summary>No banner is drawn.</summary>
        public static void ShowDefaultAchievementCompletionBanner(bool value) { }
    }
}
