/*
 * Drives the main menu. It owns the static musicCheck and soundCheck flags that the other screens
 * read. Start sets both flags to true, finds the "Click" audio object and swaps the banner ads.
 * Update keeps the music object in step with musicCheck on every frame. Buttons switch between the
 * main, settings and exit panels, load other scenes, open external pages or quit. Music and Sound
 * flip private toggles and copy them into the static flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu : MonoBehaviour {

    private static Menu instance;

    public static Menu Instance
    {
        get
        {
            return instance;
        }
    }

    public GameObject mainPanel;
    public GameObject exitPanel;
    public GameObject settingsPanel;
    /// <summary>
    /// Start sets it to false, and Play sets it to true just before loading SceneSelection.
    /// </summary>
    public static bool mainCheck;
    /// <summary>
    /// Both start true, matching the value Start gives the static flags. The toggles and the flags
    /// therefore agree when the scene opens, and each press flips them together.
    /// </summary>
    bool soundToggle=true;
    bool musicToggle=true;
    public GameObject MusicOnPic;
    public GameObject MusicOffPic;
    public GameObject SoundOnPic;
    public GameObject SoundOffPic;
    GameObject ausioSource;
    public AudioClip click;
    /// <summary>
    /// Static so other scenes can read them after this one unloads. The level and scene selection
    /// screens check them before playing click sounds and music.
    /// </summary>
    public static bool musicCheck;
    public static bool soundCheck;
    public GameObject  music;
    // Use this for initialization
    void Start ()
    {
        instance = this; 
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        // Set on every visit to the main menu. Turning sound or music off lasts only until this
        // scene loads again.
        musicCheck = true;
        soundCheck = true;
        ausioSource=GameObject.Find("Click");
        Time.timeScale = 1;
        mainCheck = false;
        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
        AdsManager.Instance.ShowAdmobSmallBannerTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Polled every frame, so a change from Music() shows up on the next frame without any
        // direct call.
        if (musicCheck==true)
        {
            music.SetActive(true);
        }
        else
            music.SetActive(false);

    }
    public void Play()
    {
        if (soundCheck== true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        mainCheck = true;
        Application.LoadLevel("SceneSelection");
    }
    public void Rate()
    {
        if (soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        // Opens an external store page in the system browser.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shootergame");
    }
    public void More()
    {
        if (soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
    }
    public void Store()
    {
        if (soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        Application.LoadLevel("Store");
    }
    /// <summary>
    /// Hides the main panel, shows the exit panel and requests the quit ad. Yes quits the app and
    /// No restores the main panel.
    /// </summary>
    public void Exit()
    {
        if (soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        mainPanel.SetActive(false);
        exitPanel.SetActive(true);
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Quit);
    }
    public void Yes()
    {
        if (soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        Application.Quit();
    }
    public void No()
    {
        if (soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        exitPanel.SetActive(false);
        mainPanel.SetActive(true);
    }
    public void Settings()
    {
        if (soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        mainPanel.SetActive(false);
        settingsPanel.SetActive(true);
    }
    /// <summary>
    /// The click check runs before the flip, so it uses the old sound setting.
    /// </summary>
    public void Music()
    {
        if (soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        musicToggle = !musicToggle;
        if (musicToggle == true)
        {
            musicCheck =true;
            MusicOnPic.SetActive(true);
            MusicOffPic.SetActive(false);
        }
        else
        {
            musicCheck=false;
            MusicOffPic.SetActive(true);
            MusicOnPic.SetActive(false);
        }

    }
    /// <summary>
    /// soundCheck is read before it flips. Turning sound off still plays the click, and turning it
    /// on is silent.
    /// </summary>
    public void Sound()
    {
        if (soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        soundToggle = !soundToggle;
        if (soundToggle == true)
        {
            soundCheck = true;
            SoundOnPic.SetActive(true);
            SoundOffPic.SetActive(false);
        }
        else
        {
            soundCheck=false;
            SoundOffPic.SetActive(true);
            SoundOnPic.SetActive(false);
        }

    }
    /// <summary>
    /// Closes the settings panel and shows the main panel again, then requests the back-press ad.
    /// </summary>
    public void Back()
    {
        if (soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        settingsPanel.SetActive(false);
        mainPanel.SetActive(true);
        AdsManager.Instance.ShowBackPressAds(AdsTypeAndDefaultSetting.LevelSelectionBack);
    }
}
