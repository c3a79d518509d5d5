// Stand-in for the Unity Ads network (UnityEngine.Advertisements): banners and interstitials are printed,
// a rewarded video plays to the end. A test may take the videos away (videosAvailable) to see a failure.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool videosAvailable = true;

        public static bool IsReady(string placementId)
        {
            return videosAvailable;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("[ads] " + placementId + (videosAvailable ? " shown" : " not available"));
            options?.resultCallback?.Invoke(videosAvailable ? ShowResult.Finished : ShowResult.Failed);
        }

        public static class Banner
        {
            public static void Show(string placementId)
            {
                Console.WriteLine("[ads] " + placementId + " shown");
            }

            public static void Hide()
            {
                Console.WriteLine("[ads] banner hidden");
            }
        }
    }
}

// The legacy Android part of Unity Ads; the game only imports it
namespace UnityEngine.Advertisements.Android
{
}
