/*
 * Runs the snow level-selection screen. Start resets the chosen level, the time scale and the
 * loading overlay, looks up the level objects "2" to "10" by name, matches music to the menu
 * setting and swaps the banner ads. Each frame, Update hides every level object whose saved "lv2x"
 * key is 1. A LevelN button stores its number in the static levelNo and opens the info panel. Ok
 * then shows the loading overlay and starts levelLoad, which loads GamePlaySnow after two seconds.
 * levelNo is static, so it is still set after that scene loads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelSelectionSnow : MonoBehaviour {

    /// <summary>
    /// Static, so the choice outlives the scene change. Start sets it to 0 (nothing chosen) and the
    /// LevelN buttons set it to 1–10.
    /// </summary>
    public static int levelNo=0;
    public GameObject loading;
    public GameObject info;
    /// <summary>
    /// Filled by name in Start. Update hides each one once its matching saved key is 1.
    /// </summary>
    GameObject l2, l3, l4, l5, l6, l7, l8, l9, l10;
    public AudioClip click;
    /// <summary>
    /// The scene object named "Click", whose AudioSource plays the click clip.
    /// </summary>
    GameObject ausioSource;
    public GameObject music;

    /// <summary>
    /// Set in Start, so Instance stays null until this component has started.
    /// </summary>
    private static LevelSelectionSnow instance;

    public static LevelSelectionSnow Instance
    {
        get
        {
            return instance;
        }
    }
    // Use this for initialization
    void Start ()
    {
        instance = this;
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();

        // Menu.musicCheck is read only here, once per scene start, so a later change does not
        // reach this scene's music.
        if (Menu.musicCheck == true)
        {
            music.SetActive(true);
        }
        else
        {
            music.SetActive(false);
        }

        ausioSource=GameObject.Find("Click");
        // WaitForSeconds in levelLoad uses scaled time. If an earlier scene left the time scale at
        // 0, the two-second wait would never end.
        Time.timeScale = 1;
        loading.SetActive(false);
        levelNo = 0;
        // GameObject.Find returns only active objects, so these must be active at scene start. A
        // lookup that finds nothing leaves null, and Update then fails when that key is 1.
        l2 = GameObject.Find("2");
        l3 = GameObject.Find("3");
        l4 = GameObject.Find("4");
        l5 = GameObject.Find("5");
        l6 = GameObject.Find("6");
        l7 = GameObject.Find("7");
        l8 = GameObject.Find("8");
        l9 = GameObject.Find("9");
        l10 = GameObject.Find("10");
        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
        AdsManager.Instance.ShowAdmobSmallBannerTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
    }
	
	// Update is called once per frame
	void Update ()
    {
	   // Keys are offset by one from the objects: "lv21" hides "2", "lv22" hides "3", up to "lv29"
	   // hiding "10". GetInt gives 0 for a key that was never saved, so on first run nothing is
	   // hidden. It is checked every frame, and nothing here shows an object again.
	   if(PlayerPrefs.GetInt("lv21")==1)
        {
            l2.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv22") == 1)
        {
            l3.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv23") == 1)
        {
            l4.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv24") == 1)
        {
            l5.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv25") == 1)
        {
            l6.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv26") == 1)
        {
            l7.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv27") == 1)
        {
            l8.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv28") == 1)
        {
            l9.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv29") == 1)
        {
            l10.SetActive(false);
        }

    }

    /// <summary>
    /// Plays the click when sound is on, loads SceneSelection, then asks the ad manager for its
    /// back-press ad.
    /// </summary>
    public void Back()
    {
        if (Menu.soundCheck== true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        Application.LoadLevel("SceneSelection");
        AdsManager.Instance.ShowBackPressAds(AdsTypeAndDefaultSetting.LevelSelectionBack);
    }
    /// <summary>
    /// Every LevelN method follows one pattern: play the click if sound is on, store N in levelNo
    /// and open the info panel. No scene loads until Ok.
    /// </summary>
    public void Level1()
    {
        if (Menu.soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        levelNo = 1;
        info.SetActive(true);
    }
    public void Level2()
    {
        if (Menu.soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        levelNo = 2;
        info.SetActive(true);
    }
    public void Level3()
    {
        if (Menu.soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        levelNo = 3;
        info.SetActive(true);
    }
    public void Level4()
    {
        if (Menu.soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        levelNo = 4;
        info.SetActive(true);
    }
    public void Level5()
    {
        if (Menu.soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        levelNo = 5;
        info.SetActive(true);
    }
    public void Level6()
    {
        if (Menu.soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        levelNo = 6;
        info.SetActive(true);
    }
    public void Level7()
    {
        if (Menu.soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        levelNo = 7;
        info.SetActive(true);
    }
    public void Level8()
    {
        if (Menu.soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        levelNo = 8;
        info.SetActive(true);
    }
    public void Level9()
    {
        if (Menu.soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        levelNo = 9;
        info.SetActive(true);
    }
    public void Level10()
    {
        if (Menu.soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        levelNo = 10;
        info.SetActive(true);
    }
    /// <summary>
    /// Closes info, starts levelLoad by name and shows the loading overlay. The bottom-right banner
    /// is hidden first and shown again after the interstitial request.
    /// </summary>
    public void Ok()
    {
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        if (Menu.soundCheck == true)
        {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
        info.SetActive(false);
        StartCoroutine("levelLoad");
        loading.SetActive(true);
        AdsManager.Instance.ShowFacebookInterstitial();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    /// <summary>
    /// Waits two seconds of scaled time, then loads GamePlaySnow. Pressing a LevelN button before
    /// this ends changes levelNo, and the loaded scene gets the latest value.
    /// </summary>
    IEnumerator levelLoad()
    {
        yield return new WaitForSeconds(2);
        Application.LoadLevel("GamePlaySnow");
    }
}
