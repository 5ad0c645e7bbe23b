/*
 * Same flow as the desert picker, but for the green map. Ten LevelN handlers store 1 to 10 in this
 * class's own static levelNo and open the info popup; Ok shows the loading object and, after two
 * seconds, loads "GamePlayGreen". Its progress keys are offset by ten: "lv11" to "lv19" deactivate
 * the objects named "2" to "10".
 */
using UnityEngine;
using System.Collections;

public class LevelSelectionGreen : MonoBehaviour {
	public GameObject loading;
	public GameObject info;
	/// <summary>
	/// Looked up with GameObject.Find in Start; Find skips inactive objects, so the lookups have to
	/// happen before Update hides any of them.
	/// </summary>
	GameObject l2;
	GameObject l3;
	GameObject l4;
	GameObject l5;
	GameObject l6;
	GameObject l7;
	GameObject l8;
	GameObject l9;
	GameObject l10;
	/// <summary>
	/// Separate from the desert picker's levelNo and also numbered 1 to 10; 0 means no pick, and
	/// Start resets it on each visit.
	/// </summary>
	public static int levelNo = 0;
	public AudioClip click;
	GameObject ausioSource ;
	public GameObject music;

	
	private static LevelSelectionGreen instance;
	public static LevelSelectionGreen Instance
	{
		get {return instance ;}
	}
	
	void Start () {
		instance = this;
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		if(Menu.musicCheck){
			music.SetActive(true);
		}else{
			music.SetActive(false);
		}
		ausioSource = GameObject.Find ("Click");
		// Normal time is needed because the WaitForSeconds in levelLoad counts scaled time and
		// would not finish at a time scale of 0.
		Time.timeScale = 1 ;
		loading.SetActive (false);
		levelNo = 0;
		l2 = GameObject.Find ("2");
		l3 = GameObject.Find ("3");
		l4 = GameObject.Find ("4");
		l5 = GameObject.Find ("5");
		l6 = GameObject.Find ("6");
		l7 = GameObject.Find ("7");
		l8 = GameObject.Find ("8");
		l9 = GameObject.Find ("9");
		l10 = GameObject.Find ("10");
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft ();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small ();
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Example: once "lv11" is 1, the object named "2" is deactivated, and the same holds for
		// each pair up to "lv19" and "10". "lv20" is never read.
		if(PlayerPrefs.GetInt ("lv11")==1){
			l2.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv12")==1){
			l3.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv13")==1){
			l4.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv14")==1){
			l5.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv15")==1){
			l6.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv16")==1){
			l7.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv17")==1){
			l8.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv18")==1){
			l9.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv19")==1){
			l10.SetActive(false);
		}
		
	}
	public void Back(){
		if(Menu.soundCheck)ausioSource.GetComponent<AudioSource>().PlayOneShot(click);

		Application.LoadLevel("SceneSelection");
		AdsManager.Instance.ShowBackPressAds (AdsTypeAndDefaultSetting.LevelSelectionBack);

	}
	public void Level1(){
		if(Menu.soundCheck)ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		levelNo = 1;
		info.SetActive (true);
	}
	public void Level2(){
		if(Menu.soundCheck)ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		levelNo = 2;
		info.SetActive (true);
	}
	public void Level3(){
		if(Menu.soundCheck)ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		levelNo = 3;
		info.SetActive (true);
	}
	public void Level4(){
		if(Menu.soundCheck)ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		levelNo = 4;
		info.SetActive (true);
	}
	public void Level5(){
		if(Menu.soundCheck)ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		levelNo = 5;
		info.SetActive (true);
	}
	public void Level6(){
		if(Menu.soundCheck)ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		levelNo = 6;
		info.SetActive (true);
	}
	public void Level7(){
		if(Menu.soundCheck)ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		levelNo = 7;
		info.SetActive (true);
	}
	public void Level8(){
		if(Menu.soundCheck)ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		levelNo = 8;
		info.SetActive (true);
	}
	public void Level9(){
		if(Menu.soundCheck)ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		levelNo = 9;
		info.SetActive (true);
	}
	public void Level10(){
		if(Menu.soundCheck)ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		levelNo = 10;
		info.SetActive (true);
	}
	/// <summary>
	/// Hides the large bottom-right banner, then shows it again after the Facebook interstitial
	/// request; the loading object stays on until the scene changes.
	/// </summary>
	public void Ok(){
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		if(Menu.soundCheck)ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		info.SetActive (false);
		StartCoroutine ("levelLoad");
		loading.SetActive (true);
		AdsManager.Instance.ShowFacebookInterstitial ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();
		
	}
	/// <summary>
	/// Waits two seconds of scaled time, then loads "GamePlayGreen"; the chosen level remains in
	/// the static levelNo.
	/// </summary>
	IEnumerator levelLoad(){
		yield return new WaitForSeconds(2.0f);
		Application.LoadLevel("GamePlayGreen");
		
		
	}
}
