/*
 * Runs one level of the green mode. Awake reads the selected level number, then places and turns
 * the player, switches on that level's object and sets its enemy count and time limit. Start
 * restores owned weapons from saved preferences and starts the countdown coroutine. Each frame,
 * Update counts objects tagged "Enemy", marks failure when the countdown ends, pays a coin reward
 * and saves progress once no enemies remain, and shows the complete panel when Cube.check is
 * raised. Play is frozen by setting Time.timeScale to 0 on pause, fail or complete; Start, Resume
 * and Replay set it back to 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
public class GamePlayGreen : MonoBehaviour {


	/// <summary>
	/// Root objects for the ten levels; Awake switches on only the one matching
	/// LevelSelectionGreen.levelNo.
	/// </summary>
	public GameObject lv1,lv2,lv3,lv4,lv5,lv6,lv7,lv8,lv9,lv10;

	/// <summary>
	/// Found by the "Player" tag; Pause switches it off and Resume switches it back on.
	/// </summary>
	public GameObject player2;


	public GameObject playerTag;
	public GameObject health;
	public GameObject pauseBtn;
	public Image healthBar;
	public Text remainingEnemy;
	public GameObject Music;

	public GameObject completePanel, pausePanel, failPanel;
	public GameObject Control, ui;

	public GameObject thanksPanel;

	/// <summary>
	/// Static, so these flags outlive a scene reload unless Start resets them, which it does for
	/// lvlFailled.
	/// </summary>
	public static bool gamePlayCheck;
	public static bool lvlFailled;




	
	public RadarSystem radarSyatem;
	private GameObject[] enemy;

	public Text timer;
	public Text LevelScore;
	
	private bool TimeOver;

	private bool pause, clear, fail;
	public static bool rescued;




	
	/// <summary>
	/// totalenemy is the figure shown after the slash in the remaining-enemy text, and timeLeft is
	/// the countdown length in seconds, both set in Awake.
	/// </summary>
	private int totalenemy, timeLeft;
	private int counter, pasuecounter;

	public AudioClip click;

	private GameObject ausioSource;
	
	/// <summary>
	/// mybool acts as a latch: once the fail or complete screen has been shown it stays true, so
	/// those panels and their ad are set up a single time.
	/// </summary>
	private bool onebool; 
	private bool ad = true;
	private bool scorerBool = true;
	private bool checklvl; 

	/// <summary>
	/// coin holds the reward from the most recent rescue (500 or 300), which the complete panel
	/// displays.
	/// </summary>
	public static int dmd, cash, coin;
	
	/// <summary>
	/// SaveCoins starts from the saved "TotalCoin" value and is written back with the reward added.
	/// </summary>
	public static int SaveCoins, SaveCash, SaveDmd;

	private bool goldCheck;

	private bool mybool;
	
	public GameObject M4,ShootGun,M5,Ak47,Sniper;
	private WeaponBehavior M41,ShootGun1,M51,Ak471,Sniper1;


	private int prefabScorer;

	private int totalRewardCoins;

	/// <summary>
	/// Assigned in Start, so Instance stays null for any caller that runs before this object's
	/// Start.
	/// </summary>
	private static GamePlayGreen instance;
	
	
	public static GamePlayGreen Instance
	{
		get
		{
			return instance;
		}
	}







	
	
	#region Level Setup

	/// <summary>
	/// Each level sets a spawn point, a facing, its enemy count and a time limit that grows by 60
	/// seconds per level, from 126 at level 1 to 666 at level 10. For a number outside 1 to 10
	/// nothing is set, timeLeft stays 0, and the countdown ends at once, so the level fails on the
	/// first Update.
	/// </summary>
	void Awake() {
		
		
		
		player2 = GameObject.FindGameObjectWithTag("Player");
		
		
		//Level 1
		if (LevelSelectionGreen.levelNo == 1)
		{
			playerTag.transform.position = new Vector3 (-25.00f, 107.630f, 111.968f);
			// The rotation starts from this object's own rotation, so only the yaw is replaced and
			// the x and z angles carry over.
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 180;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			
			lv1.SetActive (true);
			totalenemy = 2;
			timeLeft = 126;
			
		}
		
		
		
		//Level 2
		if (LevelSelectionGreen.levelNo == 2)
		{
			playerTag.transform.position = new Vector3 (-60.65f, 107.630f, 111.968f);
			
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 180;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			
			lv2.SetActive (true);
			totalenemy = 4;
			timeLeft = 186;
			
		}

		//Level 3
		if (LevelSelectionGreen.levelNo == 3)
		{
			playerTag.transform.position = new Vector3 (-23.29f, 117.443f, 83.97f);

			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 270f;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);

			lv3.SetActive (true);
			totalenemy = 6;
			timeLeft = 246;
			
		}
		
		//Level 4
		if (LevelSelectionGreen.levelNo == 4)
		{
			playerTag.transform.position = new Vector3 (-17.28f, 120.16f, 169.98f);
			

			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 90;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			
			lv4.SetActive (true);
			totalenemy = 8;
			timeLeft = 306;
			
		}
		
		//Level 5
		if (LevelSelectionGreen.levelNo == 5)
		{
			playerTag.transform.position = new Vector3 (-59.97f, 107.74f, 121.632f);

			
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 0;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			
			lv5.SetActive (true);
			totalenemy = 9;
			timeLeft = 366;
			
		}
		
		
		
		//Level 6
		if (LevelSelectionGreen.levelNo == 6)
		{
			playerTag.transform.position = new Vector3 (-19.62f, 106.26f, 161f);
			
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 90;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			
			lv6.SetActive (true);
			totalenemy = 10;
			timeLeft = 426;
			
		}
		
		//Level 7
		if (LevelSelectionGreen.levelNo == 7)
		{
			playerTag.transform.position = new Vector3 (-11.15f, 106.26f, 161f);
			
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 180;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			
			lv7.SetActive (true);
			totalenemy = 10;
			timeLeft = 486;
			
		}
		
		//Level 8
		if (LevelSelectionGreen.levelNo == 8)
		{
			playerTag.transform.position = new Vector3 (-11.15f, 106.26f, 88.97f);
			
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 0;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			
			lv8.SetActive (true);
			totalenemy = 10;
			timeLeft = 546;
			
		}
		
		//Level 9
		if (LevelSelectionGreen.levelNo == 9)
		{
			playerTag.transform.position = new Vector3 (-43.22f, 106.27f, 175.84f);
			
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 0;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			
			lv9.SetActive (true);
			totalenemy = 11;
			timeLeft = 606;
			
		}
		
		//Level 10
		if (LevelSelectionGreen.levelNo == 10)
		{
			playerTag.transform.position = new Vector3 (-105.07f, 117.43f, 83.62106f);
			
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 90;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			
			lv10.SetActive (true);
			totalenemy = 12;
			timeLeft = 666;
			
		}
		
	}
	#endregion








	void Start()
	{
		instance = this;




		// All four banners are hidden first; only the two small top banners are shown again at the
		// end of Start.
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();

		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();


		if (Menu.musicCheck == true) {
			Music.SetActive(true);
		}
		else{
			Music.SetActive(false);
		}
		
		goldCheck = false;



		// GetInt gives 0 when the key has never been saved, so a first play starts the running
		// total at 0.
		SaveCoins = PlayerPrefs.GetInt("TotalCoin");

		onebool = false;
		mybool = false;
		checklvl = false;
		lvlFailled = false;
		ausioSource = GameObject.Find ("Click");
		
		rescued = false;
		pause = false;
		clear = false;
		fail= false;

		Time.timeScale = 1;
		
		M41 = M4.GetComponent<WeaponBehavior>();
		ShootGun1 = ShootGun.GetComponent<WeaponBehavior>();
		M51 = M5.GetComponent<WeaponBehavior>();
		Ak471 = Ak47.GetComponent<WeaponBehavior>();
		Sniper1 = Sniper.GetComponent<WeaponBehavior>();
		
		// Every weapon is cleared first, so only those whose saved key equals exactly 1 end up
		// owned; a missing key reads as 0.
		M41.haveWeapon = false;
		ShootGun1.haveWeapon = false;
		M51.haveWeapon = false;
		Ak471.haveWeapon = false;
		Sniper1.haveWeapon = false;
		
		if(PlayerPrefs.GetInt("M4")==1){
			M41 = M4.GetComponent<WeaponBehavior>();
			M41.haveWeapon = true;
		}
		if(PlayerPrefs.GetInt("Sgun")==1){
			ShootGun1 = ShootGun.GetComponent<WeaponBehavior>();
			ShootGun1.haveWeapon = true;
		}
		
		if(PlayerPrefs.GetInt("M5")==1){
			M51 = M5.GetComponent<WeaponBehavior>();
			M51.haveWeapon = true;
		}
		
		if(PlayerPrefs.GetInt("Ak47")==1){
			Ak471 = Ak47.GetComponent<WeaponBehavior>();
			Ak471.haveWeapon = true;
		}
		if(PlayerPrefs.GetInt("Sniper")==1){
			Sniper1 = Sniper.GetComponent<WeaponBehavior>();
			Sniper1.haveWeapon = true;
		}
		player2 = GameObject.FindGameObjectWithTag("Player");

		// The coroutine runs up to its first yield right here, so with a timeLeft of 0 TimeOver is
		// already true before the first Update.
		StartCoroutine (LevelTimeDisplay (timeLeft));

		AdsManager.Instance.ShowAdmobSmallBannerTopLeft ();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight ();
		

	}
	
	void Update()
	{
		
		
		// Enemies are recounted by tag every frame, and the displayed count falls as tagged
		// objects are destroyed. Update keeps running while timeScale is 0, so this count and the
		// rescue check below go on while paused.
		enemy = GameObject.FindGameObjectsWithTag("Enemy");
		print(enemy.Length);
		remainingEnemy.text = enemy.Length + "  / " + totalenemy.ToString();
		
		if (TimeOver) {
			lvlFailled = true;
		}
		
		// This fail check comes before the complete check, and both require mybool to be false, so
		// if both conditions hold in the same frame the fail screen wins.
		if (lvlFailled == true && mybool == false) {
			Time.timeScale = 0;
			
			failPanel.SetActive (true);
			thanksPanel.SetActive (false);
			completePanel.SetActive (false);
			pausePanel.SetActive (false);
			
			radarSyatem.enabled=false;
			
			
			
			Control.SetActive (false);
			ui.SetActive (false);
			health.SetActive (false);
			pauseBtn.SetActive (false);
			mybool = true;

			// ad is shared by the fail and complete paths, so at most one end-of-level ad is
			// requested per level.
			if (ad) {
				AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelFailed);
				AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
				AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
				ad=false;
			}
		}
		if (clear == true && mybool == false ) {
			checklvl = true;
			// Shows the coin value set by the rescue branch, which runs when no enemies are left.
			LevelScore.text = coin.ToString();
			completePanel.SetActive (true);
			thanksPanel.SetActive (false);
			failPanel.SetActive (false);
			pausePanel.SetActive (false);

			radarSyatem.enabled=false;

			Control.SetActive (false);
			ui.SetActive (false);
			health.SetActive (false);
			pauseBtn.SetActive (false);


			Time.timeScale = 0;
			mybool = true;
			if (ad) {
				AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
				AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
				AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
				ad=false;
			}
		}
		// This holds on every frame after the last enemy goes. goldCheck keeps the thanks panel
		// to one showing and the coin award to one payment, while the unlock write simply repeats.
		if (enemy.Length <= 0 && healthBar.fillAmount > 0 && TimeOver == false) {
			rescued = true;
			
			print("Rescued");
			
			
			if (goldCheck == false) {
				StartCoroutine("Thanks");
				
				// The reward depends on the health left: a fill of 0.6 gives 500, while 0.4 gives
				// 300 and adds 300 to the saved total.
				if (healthBar.fillAmount >= 0.5f) {
					coin = 500;
				}
				else {
					coin = 300;
					
				}
				SaveCoins = SaveCoins + coin;
				PlayerPrefs.SetInt("TotalCoin", SaveCoins);
				
				
				goldCheck = true;
			}
			
			
			// Level n saves the key "lv" followed by 10 + n, so level 3 saves "lv13" and level 10
			// saves "lv20".
			if (LevelSelectionGreen.levelNo == 1) {
				PlayerPrefs.SetInt ("lv11", 1);
				
			} 
			else if (LevelSelectionGreen.levelNo == 2) {
				PlayerPrefs.SetInt ("lv12", 1);
				
			} else if (LevelSelectionGreen.levelNo == 3) {
				PlayerPrefs.SetInt ("lv13", 1);
				
			} else if (LevelSelectionGreen.levelNo == 4) {
				PlayerPrefs.SetInt ("lv14", 1);
				
			} else if (LevelSelectionGreen.levelNo == 5) {
				PlayerPrefs.SetInt ("lv15", 1);
				
			} else if (LevelSelectionGreen.levelNo == 6) {
				PlayerPrefs.SetInt ("lv16", 1);
				
			} else if (LevelSelectionGreen.levelNo == 7) {
				PlayerPrefs.SetInt ("lv17", 1);
				
			} else if (LevelSelectionGreen.levelNo == 8) {
				PlayerPrefs.SetInt ("lv18", 1);
				
			} else if (LevelSelectionGreen.levelNo == 9) {
				PlayerPrefs.SetInt ("lv19", 1);
				
			} else if (LevelSelectionGreen.levelNo == 10) {
				PlayerPrefs.SetInt ("lv20", 1);
				
			}
		}
		// Cube.check is a static signal from elsewhere; it is cleared here after being read, so
		// each raise triggers the complete screen only once.
		if (Cube.check == true) {
			clear = true;
			rescued = false;
			Cube.check = false;
			
		}
		
	}
	
	/// <summary>
	/// WaitForSeconds follows scaled time, so with timeScale at 0 the countdown coroutine and the
	/// thanks panel timer both stop until Resume.
	/// </summary>
	public void Pause()
	{
		if (Menu.soundCheck == true) {
			ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		}
		pause = false;
		pausePanel.SetActive(true);
		player2.SetActive(false);
		Control.SetActive (false);
		ui.SetActive (false);
		radarSyatem.enabled = false;
		health.SetActive (false);
		pauseBtn.SetActive (false);

		Time.timeScale = 0;
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.Pause);
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();

	}
	/// <summary>
	/// Undoes Pause step by step: it hides the bottom banners, restores timeScale and switches the
	/// player, controls, HUD and radar back on.
	/// </summary>
	public void Resume()
	{
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();

		Time.timeScale = 1;
		if (Menu.soundCheck == true) {
			ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		}
		ui.SetActive (true);
		pausePanel.SetActive(false);
		player2.SetActive(true);
		Control.SetActive (true);
		health.SetActive (true);
		pauseBtn.SetActive (true);
		radarSyatem.enabled = true;
	}
	public void Replay()
	{
		if (Menu.soundCheck == true) {
			ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		}
		
		// timeScale is global and persists across scene loads, so it is reset before reloading,
		// otherwise the reloaded level would start frozen.
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}
	public void Home()
	{
		if (Menu.soundCheck == true) {
			ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		}
		Application.LoadLevel("Loading");
		Time.timeScale = 1;
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
	}
	public void Next()
	{
		if (Menu.soundCheck == true) {
			ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		}
		Application.LoadLevel("LevelSelectionGreen");
	}

	public void More()
	{
		if (Menu.soundCheck == true) {
			ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		}
		Application.OpenURL("https://play.google.com/store/apps/developer?id=MELRORIX");
	}

	/// <summary>
	/// Shows the thanks panel for two seconds of scaled time. If an end screen sets timeScale to 0
	/// first, that screen hides the panel itself.
	/// </summary>
	IEnumerator Thanks()
	{
		
		thanksPanel.SetActive(true);
		yield return new WaitForSeconds(2);
		thanksPanel.SetActive(false);
	}

	/// <summary>
	/// Counts down once per second and writes the time left as mm:ss. The minute drops each time
	/// the remaining seconds fall below a multiple of 60. From 126 the first tick shows "02:05",
	/// and from 666 it shows "11:05".
	/// </summary>
	public IEnumerator LevelTimeDisplay(int time)
	{
		// For an input of 59, minute starts at 0 and the first tick shows "00:58".
		int minute = time / 60;
		while (time > 0) 
		{
			time--;
			// Lowers minute exactly when time crosses into a lower minute; from 120, the tick to
			// 119 gives 119 % 60 = 59 and minute goes from 2 to 1, showing "01:59".
			if (time % 60 == 59) {
				minute--;
			}
			if (time >= 60) {
				if (time - ((time/60) * 60) > 9) {
					timer.text = minute.ToString ("00") + ":" + (time - ((time/60) * 60)).ToString ();
				}
				else
				{
					timer.text = minute.ToString ("00") + ":0" + (time - ((time/60) * 60)).ToString ();
				}
			} 
			else 
			{
				// Below 60 seconds the seconds are time itself. From 1, the last tick shows
				// "00:00", and TimeOver is set one second later, when the loop ends.
				if (time > 9) {
					timer.text = minute.ToString ("00") + ":" + time.ToString ();
				}
				else
				{
					timer.text = minute.ToString ("00") + ":0" + time.ToString ();
				}
			}
			yield return new WaitForSeconds (1f);
		}
		TimeOver = true;
	}
}
