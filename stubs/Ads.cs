// Stand-ins for the AdColony and Prime31 AdMob ad plug-ins. There is no ad inventory: no video is
// available and no interstitial is ready, and no event is raised unless a test's own call does it.
using System.Collections.Generic;

public static class AdColony
{
    public delegate void VideoFinishedDelegate(bool ad_was_shown);
    public delegate void AdAvailabilityChangeDelegate(bool available, string zone);
    public static VideoFinishedDelegate OnVideoFinished;
    public static AdAvailabilityChangeDelegate OnAdAvailabilityChange;
    static readonly HashSet<string> availableZones = new HashSet<string>();

    public static void Configure(string version, string appId, params string[] zoneIds) { }
    public static bool IsVideoAvailable(string zoneId) { return availableZones.Contains(zoneId); }
    public static void ShowVideoAd(string zoneId) { }

    /// <summary>A test's own call: makes a video available in a zone and tells the listeners.</summary>
    public static void setVideoAvailableForTest(string zoneId, bool available)
    {
        if (available) availableZones.Add(zoneId); else availableZones.Remove(zoneId);
        if (OnAdAvailabilityChange != null) OnAdAvailabilityChange(available, zoneId);
    }
}

namespace Prime31
{
    public enum AdMobBanner { Banner, SmartBanner }
    public enum AdMobLocation { BottomCenter }

    public static class AdMob
    {
        public static System.Action receivedAdEvent;
        public static System.Action<string> failedToReceiveAdEvent;
        public static System.Action interstitialReceivedAdEvent;
        public static System.Action<string> interstitialFailedToReceiveAdEvent;

        public static void setTestDevices(string[] testDevices) { }
        public static void createBanner(string iosId, string androidId, AdMobBanner type, AdMobLocation location) { }
        public static void hideBanner(bool hide) { }
        public static void destroyBanner() { }
        public static void requestInterstitial(string androidId, string iosId) { }
        public static bool isInterstitialReady() { return false; }
        public static void displayInterstitial() { }
    }
}
