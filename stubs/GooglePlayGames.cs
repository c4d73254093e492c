// Stands in for the Google Play Games plugin: activation only prints.
using UnityEngine;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static bool DebugLogEnabled;

        public static PlayGamesPlatform Activate()
        {
            Engine.Output.WriteLine("[PlayGames] platform activated");
            return new PlayGamesPlatform();
        }
    }
}
