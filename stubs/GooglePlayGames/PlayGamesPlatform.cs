// Stand-in for the Play Games sign-in service (not the service itself): no player is signed in, so
// every achievement step is refused.
using System;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        static readonly PlayGamesPlatform instance = new PlayGamesPlatform();
        public static PlayGamesPlatform Instance { get { return instance; } }

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback) { callback(false); }
    }
}
