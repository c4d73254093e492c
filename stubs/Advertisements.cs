// Stands in for Unity Ads (UnityEngine.Advertisements): a video is always ready, printing is all
// its showing does, and it reports that it was watched to the end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isSupported = true;

        public static void Initialize(string gameId)
        {
            Engine.Output.WriteLine("[UnityAds] initialized (" + gameId + ")");
        }

        public static bool IsReady(string placementId)
        {
            return true;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Engine.Output.WriteLine("[UnityAds] video shown (" + placementId + "), watched to the end");
            if (options != null && options.resultCallback != null)
                options.resultCallback(ShowResult.Finished);
        }
    }
}
