/*
 * Runs the mode-selection screen. Start clears all three mode flags, matches music to
 * Menu.musicCheck and swaps the banner ads. Each mode button plays the click if sound is on, sets
 * its own static flag and loads its level-selection scene. Back goes to Store or MainMenu
 * depending on GunSeletion.storeCheck.
 */
using UnityEngine;

public class SceneSelection : MonoBehaviour {

    /// <summary>
    /// Static, so they outlive the scene change. All three are false after Start, and pressing a
    /// mode button sets just that one before its scene loads.
    /// </summary>
    public static bool snowCheck;
    public static bool desertCheck;
    public static bool greenCheck;
    public AudioClip click;
    GameObject ausioSource;
    public GameObject Music;
    private static SceneSelection instance;

    public static SceneSelection Instance
    {
        get
        {
            return instance;
        }
    }
    void Start ()
    {
        instance = this;
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        ausioSource=GameObject.Find("Click");
        snowCheck=false;
        desertCheck=false;
        greenCheck=false;
        Time.timeScale=1;
       // Read once at start, the same way the level-selection screen does it.
       if(Menu.musicCheck==true)
        {
            Music.SetActive(true);
        }
       else
            Music.SetActive(false);
        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
        AdsManager.Instance.ShowAdmobSmallBannerTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}
    public void SnowMode()
    {
        if (Menu.soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        snowCheck = true;
        Application.LoadLevel("LevelSelectionSnow");
    }
    public void DesertMode()
    {
        if (Menu.soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        desertCheck = true;
        Application.LoadLevel("LevelSelectionDesert");
    }
    public void GreenMode()
    {
        if (Menu.soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        greenCheck = true;
        Application.LoadLevel("LevelSelectionGreen");
    }
    public void Back()
    {
        if (Menu.soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        // If GunSeletion.storeCheck is true, Back returns to Store; otherwise it goes to MainMenu.
        // The back-press ad is requested in both cases.
        if (GunSeletion.storeCheck == true)
        {
            Application.LoadLevel("Store");
        }
        else
        {
            Application.LoadLevel("MainMenu");
        }
        AdsManager.Instance.ShowBackPressAds(AdsTypeAndDefaultSetting.LevelSelectionBack);
    }
}
