using UnityEngine;
using System.Collections;
using UnityEngine.UI;
#if UNITY_ADS && UNITY_ANDROID || UNITY_IPHONE
using UnityEngine.Advertisements.Android;
#endif


public class GamePlayDesert : MonoBehaviour {

#region SER_FIELD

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
	public GameObject health;
	public GameObject pauseBtn;
	public Image healthBar;
	public Text remainingEnemy;
	public GameObject completePanel;
	public GameObject pausePanel;
	public GameObject failPanel;
	public GameObject Control;
	public GameObject ui;
	public static bool lvlFailled;
	public RadarSystem radarSyatem;
	public GameObject Music;
	private GameObject[] enemy;
	public Text timer;
	public Text LevelScore;
	private bool pause;
	private bool clear;
	private bool fail;
	private int totalenemy;
	private int TimeLeft;
	private bool TimeOver;
	private int counter;
	private int pasuecounter;
	public AudioClip click;
	private GameObject ausioSource;
	private bool onebool;
	private bool checklvl;
	public static int dmd;
	public static int cash;
	public static int coin;
	public static int SaveCoins;
	public static int SaveCash;
	public static int SaveDmd;
	private bool goldCheck;
	private bool mybool;
	public GameObject M4;
	public GameObject ShootGun;
	public GameObject M5;
	public GameObject Ak47;
	public GameObject Sniper;
	private WeaponBehavior M41;
	private WeaponBehavior ShootGun1;
	private WeaponBehavior M51;
	private WeaponBehavior Ak471;
	private WeaponBehavior Sniper1;
	#endregion

#region Methods

	void Awake(){
		player2 = GameObject.FindGameObjectWithTag("Player");
		
		if (LevelSelectionDesert.levelNo == 1) {
			playerTag.transform.position = new Vector3(-35.79f, -21.946f,69.49f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 180;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			lv1.SetActive(true);
			totalenemy=2;
			TimeLeft =121;
		}else if (LevelSelectionDesert.levelNo == 2) {
			playerTag.transform.position = new Vector3(-53.393f,-21.943f,-8.29f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 270;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			lv2.SetActive(true);
			totalenemy=4;
			TimeLeft=181;
			
		}  else if (LevelSelectionDesert.levelNo == 3) {
			playerTag.transform.position = new Vector3(-128.665f, -21.99f,26.8f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 180;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			lv3.SetActive(true);
			totalenemy=6;
			TimeLeft=241;
		}  else if (LevelSelectionDesert.levelNo == 4) {
			playerTag.transform.position = new Vector3(-89.56f, -2.67f, 17.45f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 0;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			lv4.SetActive(true);
			totalenemy=8;
			TimeLeft=301;
		}else if (LevelSelectionDesert.levelNo == 5) {
			playerTag.transform.position = new Vector3(-85.81772f, -21.97f, 47.88f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 0;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			lv5.SetActive(true);
			totalenemy=9;
			TimeLeft=361;
		}else if (LevelSelectionDesert.levelNo == 6) {
			playerTag.transform.position = new Vector3(-72.88f, -21.93f, 83.15941f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 90;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			lv6.SetActive(true);
			totalenemy=10;
			TimeLeft=421;
		}else if (LevelSelectionDesert.levelNo == 7) {
			playerTag.transform.position = new Vector3(-62.11f, -2.66f, 42.18f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 270;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			lv7.SetActive(true);
			totalenemy=10;
			TimeLeft=481;
		}else if (LevelSelectionDesert.levelNo == 8) {
			playerTag.transform.position = new Vector3(-112.87f, -21.955f,-10.37f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 90;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			lv8.SetActive(true);
			totalenemy=10;
			TimeLeft=541;
		}else if (LevelSelectionDesert.levelNo == 9) {
			playerTag.transform.position = new Vector3(-31.13f, -21.96f,66.74802f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 270;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			lv9.SetActive(true);
			totalenemy=11;
			TimeLeft=601;
		}else if (LevelSelectionDesert.levelNo == 10) {
			playerTag.transform.position = new Vector3(-94.74f, -2.67f, 47.82f);
			Vector3 eulRot = transform.rotation.eulerAngles;
			eulRot.y = 180;
			playerTag.transform.rotation = Quaternion.Euler(eulRot);
			lv10.SetActive(true);
			totalenemy=12;
			TimeLeft=661;
		}
		

	}
	void Start () {
		instance=this;
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		
		if (Menu.musicCheck) {
			Music.SetActive (true);
		} else {
			Music.SetActive(false);
		}
		
		goldCheck = false;
		SaveCoins = PlayerPrefs.GetInt ("TotalCoin");
		onebool = false;
		mybool = false;
		checklvl = false;
		lvlFailled = false;
		ausioSource = GameObject.Find ("Click");
		pause = false;
		clear = false;
		fail = false;
		Time.timeScale = 1;
		
		M41 = M4.GetComponent<WeaponBehavior> ();
		ShootGun1 = ShootGun.GetComponent<WeaponBehavior> ();
		M51 = M5.GetComponent<WeaponBehavior> ();
		Ak471 = Ak47.GetComponent<WeaponBehavior> ();
		Sniper1 = Sniper.GetComponent<WeaponBehavior> ();
		
		M41.haveWeapon = false;
		ShootGun1.haveWeapon = false;
		M51.haveWeapon = false;
		Ak471.haveWeapon = false;
		Sniper1.haveWeapon = false;
		
		if (PlayerPrefs.GetInt ("M4") == 1) {
			M41 = M4.GetComponent<WeaponBehavior> ();
			M41.haveWeapon = true;
			print("mmmmmmmmmm");
		} 
		
		if (PlayerPrefs.GetInt ("Sgun") == 1) {
			ShootGun1 = ShootGun.GetComponent<WeaponBehavior> ();
			ShootGun1.haveWeapon = true;
		}
		
		if (PlayerPrefs.GetInt ("M5") == 1) {
			M51 = M5.GetComponent<WeaponBehavior> ();
			M51.haveWeapon = true;
		} 
		
		if (PlayerPrefs.GetInt ("Ak47") == 1) {
			Ak471 = Ak47.GetComponent<WeaponBehavior> ();
			Ak471.haveWeapon = true;
		}
		
		if (PlayerPrefs.GetInt ("Sniper") == 1) {
			Sniper1 = Sniper.GetComponent<WeaponBehavior> ();
			Sniper1.haveWeapon = true;
		}
		
		if (PlayerPrefs.GetInt ("M4") == 1) {
			M41 = M4.GetComponent<WeaponBehavior> ();
			M41.haveWeapon = true;
		} 
		
		if (PlayerPrefs.GetInt ("Sgun") == 1) {
			ShootGun1 = ShootGun.GetComponent<WeaponBehavior> ();
			ShootGun1.haveWeapon = true;
		}
		
		if (PlayerPrefs.GetInt ("M5") == 1) {
			M51 = M5.GetComponent<WeaponBehavior> ();
			M51.haveWeapon = true;
		} 
		
		if (PlayerPrefs.GetInt ("Ak47") == 1) {
			Ak471 = Ak47.GetComponent<WeaponBehavior> ();
			Ak471.haveWeapon = true;
		}
		
		if (PlayerPrefs.GetInt ("Sniper") == 1) {
			Sniper1 = Sniper.GetComponent<WeaponBehavior> ();
			Sniper1.haveWeapon = true;
		}
		player2 = GameObject.FindGameObjectWithTag ("Player");
		
		StartCoroutine (LevelTimeDisplay(TimeLeft));
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft ();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight ();

	}
	
	// Update is called once per frame
	void Update () {
		enemy = GameObject.FindGameObjectsWithTag ("Enemy");
		print (enemy.Length);
		remainingEnemy.text = enemy.Length +"  / "+ totalenemy.ToString();
		
		
		
		if (TimeOver == true) {
			lvlFailled=true;
		}
		if(lvlFailled == true && mybool==false){
			Time.timeScale = 0;
			failPanel.SetActive(true);
			completePanel.SetActive(false);
			pausePanel.SetActive(false);
			radarSyatem.enabled = false;
			Control.SetActive(false);
			ui.SetActive(false);
			health.SetActive(false);
			pauseBtn.SetActive(false);
			mybool=true;
			if(ad){
				AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelFailed);
				AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
				AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small ();
				ad=false;
			}
			
		}
		if (clear == true && mybool==false) {
			checklvl=true;
			LevelScore.text=coin.ToString();
			completePanel.SetActive(true);
			failPanel.SetActive(false);
			pausePanel.SetActive(false);
			radarSyatem.enabled = false;
			Control.SetActive(false);
			ui.SetActive(false);
			health.SetActive(false);
			pauseBtn.SetActive(false);
			Time.timeScale = 0;
			mybool=true;
			if(ad){
				AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
				AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
				AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small ();
				ad=false;
			}
		}
		if (enemy.Length <= 0 && healthBar.fillAmount > 0 && TimeOver==false) {
			
			clear = true;
			print ("clear");
			if(goldCheck==false){
				
				if(healthBar.fillAmount >=0.5f){
					coin=500;
				}
				else{
					coin=300;
				}
				SaveCoins+=coin;
				PlayerPrefs.SetInt ("TotalCoin", SaveCoins);
				goldCheck=true;
			}
			
			if (LevelSelectionDesert.levelNo == 1) {
				PlayerPrefs.SetInt ("lv1", 1);
			}  else if (LevelSelectionDesert.levelNo == 2) {
				PlayerPrefs.SetInt ("lv2", 1);
			}  else if (LevelSelectionDesert.levelNo == 3) {
				PlayerPrefs.SetInt ("lv3", 1);
			}    else if (LevelSelectionDesert.levelNo == 4) {
				PlayerPrefs.SetInt ("lv4", 1);
			}  else if (LevelSelectionDesert.levelNo == 5) {
				PlayerPrefs.SetInt ("lv5", 1);
			}  else if (LevelSelectionDesert.levelNo == 6) {
				PlayerPrefs.SetInt ("lv6", 1);
			}  else if (LevelSelectionDesert.levelNo == 7) {
				PlayerPrefs.SetInt ("lv7", 1);
			}  else if (LevelSelectionDesert.levelNo == 8) {
				PlayerPrefs.SetInt ("lv8", 1);
			}  else if (LevelSelectionDesert.levelNo == 9) {
				PlayerPrefs.SetInt ("lv9", 1);
			}  else if (LevelSelectionDesert.levelNo == 10) {
				PlayerPrefs.SetInt ("lv10", 1);
			} 
		}
	}
	
	public void Pause(){
		if (Menu.soundCheck) {
			ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		}
		pause = false;
		pausePanel.SetActive (true);
		player2.SetActive (false);
		Control.SetActive (false);
		ui.SetActive (false);
		radarSyatem.enabled = false;
		health.SetActive (false);
		pauseBtn.SetActive (false);
		Time.timeScale = 0;
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.Pause);
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small ();
	}
	
	public void Resume(){
		
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		Time.timeScale = 1;
		if (Menu.soundCheck) {
			ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		}
		ui.SetActive (true);
		pausePanel.SetActive (false);
		player2.SetActive (true);
		Control.SetActive (true);
		health.SetActive (true);
		pauseBtn.SetActive (true);
		radarSyatem.enabled = true;
	}
	
	
	
	public void Replay(){
		if (Menu.soundCheck) {
			ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		}
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
		
	}
	
	public void Home() {
		if (Menu.soundCheck) {
			ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		}
		Application.LoadLevel ("Loading");
		Time.timeScale = 1;
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
	}
	public void Next() {
		if (Menu.soundCheck) {
			ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		}
		Application.LoadLevel ("LevelSelectionDesert");
	}
	public void More() {
		if (Menu.soundCheck) {
			ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		}
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=MELRORIX");
	}
	
	
	public IEnumerator LevelTimeDisplay(int time){
		
		int minute = time / 60;
		
		while (time > 0) {
			
			time--;
			if(time%60==59){
				minute--;
			}
			
			 if (time >= 60) {
				if((time-time/60*60)>9){
					timer.text = minute.ToString("00") +":"+(time - ((time / 60) * 60)).ToString();
				}
				else{
					timer.text = minute.ToString("00") +":0"+(time - ((time / 60) * 60)).ToString();
				}
			} else {
				if(time>9){
					timer.text = minute.ToString("00") +":"+time.ToString();
				}
				else{
					timer.text = minute.ToString("00") +":0"+time.ToString();
				}
			}yield return new WaitForSeconds (1);

		}
		TimeOver = true;
	}
#endregion

#region GetSetMethods

	private static GamePlayDesert instance;
	
	public static GamePlayDesert Instance { 
		get { 
			return instance; 
		} 
	}

#endregion GetSetMethods
	   
	    int prefabScorer;
	    
	    
	    bool ad=true;
	    int totalRewardCoins;
	    bool scorerBool=true;

}
