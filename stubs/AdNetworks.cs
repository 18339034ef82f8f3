// Stand-in for the ad networks' SDKs (Unity Ads, Heyzap and the network behind the interstitials):
// ad services are not rebuilt. It prints a line for each ad and plays a rewarded video to its end
// at once.
using System;

namespace AdNetworks
{
    /// <summary>
    /// Shows ads by printing them, and plays rewarded videos while one is available.
    /// </summary>
    public static class AdNetwork
    {
        // Only a test sets this to false, to have no rewarded video.
        public static bool rewardedVideoAvailable = true;

        public static void Show(string network, string kind)
        {
            Console.WriteLine("[ad] " + network + ": " + kind);
        }

        // Returns true when a rewarded video was played to its end, false when none was available.
        public static bool ShowRewardedVideo(string network)
        {
            Show(network, rewardedVideoAvailable ? "rewarded video, watched to the end" : "no rewarded video available");
            return rewardedVideoAvailable;
        }
    }
}
