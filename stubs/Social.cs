// Stands in for Unity's Social API (Google Play sign-in behind it): signs in a local player at
// once and prints that the achievements screen was asked for.
using System;

namespace UnityEngine
{
    public static class Social
    {
        public static LocalUser localUser = new LocalUser();

        public static void ShowAchievementsUI()
        {
            Engine.Output.WriteLine("[Social] achievements screen requested");
        }
    }

    /// <summary> The signed-in player (Unity's ILocalUser). </summary>
    public class LocalUser
    {
        public bool authenticated;
        public string userName = string.Empty;

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            userName = "LocalPlayer";
            Engine.Output.WriteLine("[Social] signed in as " + userName);
            callback(true);
        }
    }
}
