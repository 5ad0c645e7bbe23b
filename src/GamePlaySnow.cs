/*
 * Runs one level of the snow mode. Awake reads LevelSelectionSnow.levelNo to place the player,
 * switch on that level's object, and set its enemy count and time limit. Start resets the state,
 * grants weapons from PlayerPrefs flags and starts the countdown coroutine. Each frame, Update
 * counts objects tagged "Enemy" and shows either the failed or the cleared panel exactly once.
 * Clearing awards coins and stores a per-level PlayerPrefs key. The public button handlers pause,
 * resume, restart or leave the scene, and each plays a click sound when sound is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class GamePlaySnow : MonoBehaviour
{
    /// <summary>
    /// Awake activates only the one of these that matches levelNo; the others are left as they are
    /// in the scene.
    /// </summary>
    public GameObject lv1;
    public GameObject lv2;
    public GameObject lv3;
    public GameObject lv4;
    public GameObject lv5;
    public GameObject lv6;
    public GameObject lv7;
    public GameObject lv8;
    public GameObject lv9;
    public GameObject lv10;

    public GameObject player2;
    public GameObject playerTag;
    public GameObject Heath;
    public GameObject Pusebtn;
    public Image healthbar;
    public Text remaining_enemy;
    public GameObject cleared;
    public GameObject paused;
    public GameObject failed;
    public GameObject Control;
    public GameObject ui;
    /// <summary>
    /// Latch so the end-of-level interstitial and banners are requested only once per scene load,
    /// whichever end panel appears.
    /// </summary>
    private bool ad = true;
    /// <summary>
    /// Static so other code can flag a failure; Start resets it, and the next Update that sees it
    /// true shows the failed panel.
    /// </summary>
    public static bool lvlfailled = false;


    public RadarSystem radarSyatem;
    public GameObject Music;
    private GameObject[] enemies;
    public Text timer;
    public Text LevelScore;

    private bool pause;
    private bool clear;
    private bool fail;
    private bool TimeOver;
    /// <summary>
    /// Both this and timeLeft stay 0 when levelNo is outside 1–10. In that case LevelTimeDisplay(0)
    /// skips its loop, sets TimeOver at once, and the level fails on the first Update.
    /// </summary>
    private int totalenemy;
    private int timeLeft;
    private int counter;
    private int pasuecounter;
    public AudioClip click;
    private GameObject ausioSource;
    private bool onebool;
    private bool checklvl;
    public static int dmd, cash, coin;
    public static int SaveCoins, SaveCash, SaveDmd;
    private bool goldCheck;
    /// <summary>
    /// Assigned in Start rather than Awake, so Instance reads null until this component's Start has
    /// run.
    /// </summary>
    private static GamePlaySnow instance;
    /// <summary>
    /// Shared latch for the fail and clear branches in Update: whichever sets it first wins, and
    /// the other panel is never shown.
    /// </summary>
    private bool mybool;


    public GameObject M4;
    public GameObject ShootGun;
    public GameObject M5;
    public GameObject Ak47;
    public GameObject Sniper;

    WeaponBehavior M41;
    WeaponBehavior ShootGun1;
    WeaponBehavior M51;
    WeaponBehavior Ak471;
    WeaponBehavior Sniper1;

    public static GamePlaySnow Instance
    {
        get
        {
            return instance;
        }
    }



	void Awake()
	{            
		player2 = GameObject.FindGameObjectWithTag("Player");
		if (LevelSelectionSnow.levelNo == 1) {
			// Only the yaw is replaced; the x and z angles are copied from this object's own
			// rotation, not from playerTag's.
			playerTag.transform.position = new Vector3 (83.8f, 30.87f, 201.53f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 270;
			playerTag.transform.rotation = Quaternion.Euler (eulRot);
			lv1.SetActive (true);
			totalenemy = 2;
			// One second more than the whole minutes, so the first tick shows the full time. For
			// 121: minute = 2, time drops to 120, and the display reads "02:00".
			timeLeft = 121;
		}
		if (LevelSelectionSnow.levelNo == 2) {
			playerTag.transform.position = new Vector3 (76.31f, 30.87f, 198.01f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 180;
			playerTag.transform.rotation = Quaternion.Euler (eulRot);
			lv2.SetActive (true);
			totalenemy = 4;
			timeLeft = 181;
		} 
		if (LevelSelectionSnow.levelNo == 3) {
			playerTag.transform.position = new Vector3 (62.51f, 24.26f, 141.82f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 180;
			playerTag.transform.rotation = Quaternion.Euler (eulRot);
			lv3.SetActive (true);
			totalenemy = 6;
			timeLeft = 241;
		}
		if (LevelSelectionSnow.levelNo == 4) {
			playerTag.transform.position = new Vector3 (48.004f, 25.94f, 105.0766f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 270;
			playerTag.transform.rotation = Quaternion.Euler (eulRot);
			lv4.SetActive (true);
			totalenemy = 8;
			timeLeft = 301;
		}
		if (LevelSelectionSnow.levelNo == 5) {
			playerTag.transform.position = new Vector3 (-5.838863f, 17.8f, 53.81953f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 270;
			playerTag.transform.rotation = Quaternion.Euler (eulRot);
			lv5.SetActive (true);
			totalenemy = 9;
			timeLeft = 361;
		}
		if (LevelSelectionSnow.levelNo == 6) {
			playerTag.transform.position = new Vector3 (41.46f, 30.72f, 202.28f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 270;
			playerTag.transform.rotation = Quaternion.Euler (eulRot);
			lv6.SetActive (true);
			totalenemy = 10;
			timeLeft = 421;
		}
		if (LevelSelectionSnow.levelNo == 7) {
			playerTag.transform.position = new Vector3 (0, 24.269f, 133.6035f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 180;
			playerTag.transform.rotation = Quaternion.Euler (eulRot);
			lv7.SetActive (true);
			totalenemy = 10;
			timeLeft = 481;
		}
		if (LevelSelectionSnow.levelNo == 8) {
			playerTag.transform.position = new Vector3 (62.51f, 24.26f, 141.82f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 180;
			playerTag.transform.rotation = Quaternion.Euler (eulRot);
			lv8.SetActive (true);
			totalenemy = 10;
			timeLeft = 541;
		}
		if (LevelSelectionSnow.levelNo == 9) {
			playerTag.transform.position = new Vector3 (-36.318f, 24.28f, 198.122f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 90;
			playerTag.transform.rotation = Quaternion.Euler (eulRot);
			lv9.SetActive (true);
			totalenemy = 11;
			timeLeft = 601;
		}
		if (LevelSelectionSnow.levelNo == 10) {
			playerTag.transform.position = new Vector3 (33.09f, 1.97f, -61.69f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 90;
			playerTag.transform.rotation = Quaternion.Euler (eulRot);
			lv10.SetActive (true);
			totalenemy = 12;
			timeLeft = 661;
		}
	}



    // Use this for initialization
    void Start()
    {
		instance = this;
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        if (Menu.musicCheck)
        {
            Music.SetActive(true);
        }
        else
        {
            Music.SetActive(false);
        }
        goldCheck = false;
        // Loaded here so that a clear adds its reward to the stored total instead of overwriting
        // it.
        SaveCoins = PlayerPrefs.GetInt("TotalCoin");
        onebool = false;
        mybool = false;
		checklvl = false;
		lvlfailled = false;
		ausioSource = GameObject.Find("Click");
		pause = false;
		clear = false;
		fail = false;
		// Time.timeScale persists across scene loads, and pause and the end panels set it to 0, so
		// it is restored here.
		Time.timeScale = 1;
        M41 = M4.GetComponent<WeaponBehavior>();
        ShootGun1 = ShootGun.GetComponent<WeaponBehavior>();
        M51 = M5.GetComponent<WeaponBehavior>();
        Ak471 = Ak47.GetComponent<WeaponBehavior>();
        Sniper1 = Sniper.GetComponent<WeaponBehavior>();
        // All weapons are cleared first, and only those whose PlayerPrefs key equals 1 are enabled
        // again; a key that was never saved reads 0 and stays locked.
        M41.haveWeapon = false;
        ShootGun1.haveWeapon = false;
        M51.haveWeapon = false;
        Ak471.haveWeapon = false;
        Sniper1.haveWeapon = false;

        if (PlayerPrefs.GetInt("M4") == 1)
        {
            M41 = M4.GetComponent<WeaponBehavior>();
            M41.haveWeapon = true;
        }
        if (PlayerPrefs.GetInt("Sgun") == 1)
        {
            ShootGun1 = ShootGun.GetComponent<WeaponBehavior>();
            ShootGun1.haveWeapon = true;
        }
        if (PlayerPrefs.GetInt("M5") == 1)
        {
            M51 = M5.GetComponent<WeaponBehavior>();
            M51.haveWeapon = true;
        }
        if (PlayerPrefs.GetInt("Ak47") == 1)
        {
            Ak471 = Ak47.GetComponent<WeaponBehavior>();
            Ak471.haveWeapon = true;
        }
        if (PlayerPrefs.GetInt("Sniper") == 1)
        {
            Sniper1 = Sniper.GetComponent<WeaponBehavior>();
            Sniper1.haveWeapon = true;
        }
        player2 = GameObject.FindGameObjectWithTag("Player");
        // The countdown waits with WaitForSeconds, which uses scaled time, so it stops while
        // timeScale is 0.
        StartCoroutine(LevelTimeDisplay(timeLeft));
        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
        AdsManager.Instance.ShowAdmobSmallBannerTopRight();
    }

    void Update()
    {
        // Searched again every frame, so enemies destroyed or deactivated since the last frame
        // drop out of the count.
        enemies = GameObject.FindGameObjectsWithTag("Enemy");
		print (enemies.Length);
        // Shows the remaining enemies over the level's total, e.g. "3  / 6".
        remaining_enemy.text = enemies.Length + "  / " + totalenemy.ToString();

        if (TimeOver)
        {
            lvlfailled = true;
        }
        // The failure branch runs before the clear branch. If both conditions arise, the latch set
        // here makes the clear block skip.
        if (lvlfailled == true && mybool == false)
        {
            Time.timeScale = 0;
            failed.SetActive(true);
            cleared.SetActive(false);
            paused.SetActive(false);
            radarSyatem.enabled = false;
            Control.SetActive(false);
            ui.SetActive(false);
            Heath.SetActive(false);
            Pusebtn.SetActive(false);
            mybool = true;
            if (ad == true)
            {
                AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelFailed);
                AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
                AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
                ad = false;
            }
        }
		// clear is set by the block below, so the cleared panel appears on the frame after the
		// enemy count first reaches zero.
		if (clear == true && mybool == false) {
			checklvl = true;
            LevelScore.text = coin.ToString();
			cleared.SetActive (true);
			failed.SetActive (false);
			paused.SetActive (false);
            radarSyatem.enabled = false;
			Control.SetActive (false);
			ui.SetActive (false);
			Heath.SetActive (false);
			Pusebtn.SetActive (false);
			Time.timeScale = 0;
            mybool = true;
            if (ad == true)
            {
                AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
                AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
                AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
                ad = false;
            }
		}
		// A clear needs some health left (fillAmount in 0..1) and the timer not yet expired. This
		// stays true on later frames too, so the body runs again every frame.
		if (enemies.Length <= 0 && healthbar.fillAmount > 0 && TimeOver == false) {
			clear = true;
			print ("clear");
			// goldCheck makes the reward count once. Fill 0.6 or exactly 0.5 gives 500; 0.49 gives
			// 300.
			if (goldCheck == false) {
				if (healthbar.fillAmount >= 0.5f) {
					coin = 500;
				} else {
					coin = 300;
				}
				SaveCoins += coin;
                PlayerPrefs.SetInt("TotalCoin", SaveCoins);
				goldCheck = true;
			}
			// The key written is "lv2" followed by the level number, so level 1 writes "lv21" and
			// level 10 writes "lv30".
			if (LevelSelectionSnow.levelNo == 1) {
                PlayerPrefs.SetInt("lv21", 1);
				print("pak");
			}
			if (LevelSelectionSnow.levelNo == 2) {
				PlayerPrefs.SetInt ("lv22", 1);
			}
			if (LevelSelectionSnow.levelNo == 3) {
				PlayerPrefs.SetInt ("lv23", 1);
			}
			if (LevelSelectionSnow.levelNo == 4) {
				PlayerPrefs.SetInt ("lv24", 1);
			}
			if (LevelSelectionSnow.levelNo == 5) {
				PlayerPrefs.SetInt ("lv25", 1);
			}
			if (LevelSelectionSnow.levelNo == 6) {
				PlayerPrefs.SetInt ("lv26", 1);
			}
			if (LevelSelectionSnow.levelNo == 7) {
				PlayerPrefs.SetInt ("lv27", 1);
			}
			if (LevelSelectionSnow.levelNo == 8) {
				PlayerPrefs.SetInt ("lv28", 1);
			}
			if (LevelSelectionSnow.levelNo == 9) {
				PlayerPrefs.SetInt ("lv29", 1);
			}
			if (LevelSelectionSnow.levelNo == 10) {
				PlayerPrefs.SetInt ("lv30", 1);
			}
		} 
    }

    //next button perform
    public void next()
    {
        // ausioSource is the object named "Click", found in Start; the click only plays when
        // Menu.soundCheck is on.
        if (Menu.soundCheck)
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel ("LevelSelectionSnow");
    }
    // for  pause reasume
    public void resume()
    {
        // Reverses Paused: it hides the bottom banners, restarts time, and reactivates the player,
        // HUD and radar.
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        Time.timeScale = 1;
        if (Menu.soundCheck)
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		ui.SetActive (true);
		paused.SetActive (false);
		player2.SetActive (true);
		Control.SetActive (true);
		Heath.SetActive (true);
        Pusebtn.SetActive(true);
        radarSyatem.enabled = true;
    }
    //pause perform
    public void Paused()
    {
        if (Menu.soundCheck)
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		pause = false;
		paused.SetActive (true);
		// Pausing deactivates the player object itself as well as freezing time; resume
		// reactivates it.
		player2.SetActive (false);
		Control.SetActive (false);
		ui.SetActive (false);
        radarSyatem.enabled = false;
		Heath.SetActive (false);
		Pusebtn.SetActive (false);
		Time.timeScale = 0;
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Pause);
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
    }
    //restart for same level
    public void restart()
    {
        if (Menu.soundCheck)
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		// Reloads the current scene, so Awake and Start run again and reset every flag and the
		// timer.
		Application.LoadLevel (Application.loadedLevel);
    }
    //for back level selection
    public void scene()
    {
        if (Menu.soundCheck)
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel("SceneSelection");
    }
    //for back level level menu
    public void home()
    {
        if (Menu.soundCheck)
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		// Loads scene index 0. Resetting timeScale keeps the next scene from starting frozen if
		// this was called from a paused or end panel.
		Application.LoadLevel (0);
		Time.timeScale = 1;
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
    }
    //for going store
    public void more()
    {
        if (Menu.soundCheck)
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);

        // Opens an external store page with Application.OpenURL; the game scene stays loaded.
        Application.OpenURL("https://play.google.com/store/apps/developer?id=MELRORIX");
    }
    //time management
    public IEnumerator LevelTimeDisplay(int time)
    {
		// Minutes are tracked apart from the seconds and are decremented each time the seconds
		// wrap around to 59.
		int minute = time/60;
        while (time > 0)
        {
			time--;
			// When time steps from 120 to 119, 119 % 60 == 59, so minute drops from 2 to 1 and the
			// display reads "01:59".
			if (time % 60 == 59) {
				minute--;
			}
			// time - (time / 60) * 60 is the seconds within the current minute; single digits get
			// a leading zero, so 125 shows ":05".
			if (time >= 60) {
                if (time - (time / 60) * 60 > 9)
                {
                    timer.text = minute.ToString("00") + ":" + (time - (time / 60) * 60).ToString();
                }
                else {
                    timer.text = minute.ToString("00") + ":0" + (time - (time / 60) * 60).ToString();
                }
			} else {
				// Under one minute, time itself is the seconds and minute has already reached 0,
				// giving e.g. "00:07".
				if (time > 9) {
					timer.text = minute.ToString ("00") + ":" + time.ToString ();
				} else {
					timer.text = minute.ToString ("00") + ":0" + time.ToString ();
				}
			}
            // Waits one scaled second, so the countdown halts while the game is paused or an end
            // panel is showing.
            yield return new WaitForSeconds(1);
        }
        // Update turns this into a failure unless the level was already cleared, since the latch
        // set by the clear branch blocks the failed panel.
        TimeOver = true;
    }

}
