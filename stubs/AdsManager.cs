// Stand-in for the ad kit's AdsManager: no ads are shown here. Each call the scripts make writes
// one line to the log, naming the ad.
using UnityEngine;

public enum AdsTypeAndDefaultSetting
{
    Pause,
    Quit,
    levelcomplete,
    levelFailed,
    LevelSelectionBack
}

public class AdsManager
{
    static readonly AdsManager instance = new AdsManager();

    public static AdsManager Instance
    {
        get { return instance; }
    }

    static void Log(string ad)
    {
        Debug.Log("ad: " + ad);
    }

    public void ShowAdmobSmallBannerTopLeft() { Log("show small banner top left"); }
    public void ShowAdmobSmallBannerTopRight() { Log("show small banner top right"); }
    public void ShowAdmobLargeBannerAtBottomLeft() { Log("show large banner bottom left"); }
    public void ShowAdmobLargeBannerAtBottomRight() { Log("show large banner bottom right"); }
    public void ShowAdmobLergeBannerAtBottomRight_As_Small() { Log("show small banner bottom right"); }
    public void HideAdmobSmallBannerAtTopLeft() { Log("hide small banner top left"); }
    public void HideAdmobSmallBannerAtTopRight() { Log("hide small banner top right"); }
    public void HideAdmobLargeBannerAtBottomLeft() { Log("hide large banner bottom left"); }
    public void HideAdmobLargeBannerAtBottomRight() { Log("hide large banner bottom right"); }
    public void ShowFacebookInterstitial() { Log("show interstitial"); }
    public void ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting type) { Log("show " + type + " ad"); }
    public void ShowBackPressAds(AdsTypeAndDefaultSetting type) { Log("show " + type + " back ad"); }
}
