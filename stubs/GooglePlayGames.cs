// Stands in for the Google Play Games plugin: activation only prints.
using System;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static bool DebugLogEnabled;

        public static PlayGamesPlatform Activate()
        {
            Console.WriteLine("[PlayGames] platform activated");
            return new PlayGamesPlatform();
        }
    }
}
