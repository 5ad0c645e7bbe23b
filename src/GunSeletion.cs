/*
 * Runs the weapon shop screen. Each weapon button handler shows one weapon model and its panel and
 * hides the other seven. Update then reads whichever panel is showing, every frame, to switch the
 * shared Buy button, price, Lock, Unlock and Select objects. Ownership and the coin balance live
 * in PlayerPrefs under "M4", "M5", "Ak47", "Sniper", "Sgun" and "TotalCoin", so Buyguns only
 * writes those keys and the next Update redraws the screen from them. Pistol, Knife and Katana
 * have no key and are always shown as owned.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GunSeletion : MonoBehaviour
{

		/// <summary>
		/// Buybtn and Gunprize are shared by all eight weapons; Update turns them on or off for
		/// whichever weapon panel is active.
		/// </summary>
		public GameObject M4, M5, ShootGun, Ak47, Sniper, Pistol, Knife, Katana, Buybtn, Gunprize ; // To show Respective Gun 

		/// <summary>
		/// After any Update that finds an active weapon panel, exactly one of Lock and Unlock is
		/// active.
		/// </summary>
		public GameObject Unlock, Lock; // Respective lock panel , Unlock panel

		public GameObject M4panel, M5panel, ShootGunpanel, Ak47panel, Sniperpanel, Pistolpanel, Knifepanel, Katanapanel ; //to show respective panels 
		/// <summary>
		/// Mirrors the "TotalCoin" preference; Update overwrites it every frame, so a value written
		/// to it elsewhere is replaced on the next frame.
		/// </summary>
		public static int Totalcoins;

		public GameObject UnabletoBuyPanel, BuyCoinPanel, sucessfullbuy; // Different Popup panels

		public GameObject Select;// To select

		private int coin, Totalcoin;
		private bool m4bool = false, m5bool = false, sniperbool = false, ak47bool = false, shoogunbool = false;
		/// <summary>
		/// Static, so it survives the scene change: Start clears it on every visit and only select
		/// sets it to true, so it is true after leaving through select and false otherwise.
		/// </summary>
		public static bool storeCheck;
		public Text gunsprizetext, Totalcointext;
		public AudioClip click;
		/// <summary>
		/// Found by name in Start; every click handler plays the click clip through this object's
		/// AudioSource when Menu.soundCheck is on.
		/// </summary>
		GameObject ausioSource ;
		/// <summary>
		/// Holds 1 to 8 for M4, shotgun, M5, AK-47, sniper, pistol, knife and katana. Update writes
		/// it only while the shown weapon is owned, so viewing a locked weapon leaves the previous
		/// number in place.
		/// </summary>
		public static int Counter;
		private static GunSeletion instance;
		public GameObject Music;

		/// <summary>
		/// instance is only assigned in Start, so Instance returns null until this component's
		/// Start has run.
		/// </summary>
		public static GunSeletion Instance {
			get { return instance ;} // To acced all the function from same script in all new scene 
		}

		/// <summary>
		/// Start hides all four banners first and shows only the two small top ones at the end, so
		/// the shop opens with just those two.
		/// </summary>
		void Start ()
		{
			instance = this;
			AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
			AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
			AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
			AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();



			if (Menu.musicCheck) {
				//Music on
				Music.SetActive (true);
			} else {
				//Music off
				Music.SetActive (false);
			}
		
			//audio click in all objects
			 ausioSource = GameObject.Find ("Click");
		
			// Reset on entry so a true left over from an earlier visit to select does not carry
			// into this one.
			storeCheck = false;
			//All bool intially false
			m4bool = false;
			m5bool = false;
			ak47bool = false;
			sniperbool = false;
			shoogunbool = false;
			// Restores normal time in case an earlier scene left it at 0; the two-second
			// WaitForSeconds in wait runs on scaled time and would never finish at 0.
			Time.timeScale = 1;
			AdsManager.Instance.ShowAdmobSmallBannerTopLeft ();
			AdsManager.Instance.ShowAdmobSmallBannerTopRight ();
		}

		/// <summary>
		/// Rebuilds the shop display from PlayerPrefs on every frame instead of reacting to
		/// purchases, which is why Buyguns never touches Buy, Lock or Unlock itself. The checks are
		/// separate ifs, but the weapon handlers leave exactly one panel active, so after a click
		/// only one branch runs.
		/// </summary>
		void Update ()
		{
		// Total coin gathered in game play
			Totalcoins = PlayerPrefs.GetInt ("TotalCoin");
			// A missing "TotalCoin" key reads as 0, so a new player sees 0 here.
			Totalcointext.text = string.Empty + Totalcoins.ToString ();

			if (M4panel.activeInHierarchy) { // if m4 panel activeself
				// Only a stored value of exactly 1 counts as bought; a missing key reads 0, and
				// any other value also shows the weapon as locked.
				if (PlayerPrefs.GetInt("M4") == 1) { //check bool value pref
					Buybtn.SetActive (false);
					Lock.SetActive (false);
					Unlock.SetActive (true);
					Gunprize.SetActive (false);
					Counter = 1;
					Select.SetActive (true);
				} else {
					Buybtn.SetActive (true);
					Gunprize.SetActive (true);
					Lock.SetActive (true);
					Unlock.SetActive (false);
					Select.SetActive (false);
					// The label is plain text; the amount actually charged is the matching literal
					// in Buyguns, so a price change has to be made in both places.
					gunsprizetext.text = "1000";
				}
			}

			if (ShootGunpanel.activeInHierarchy) { // shrot gun panel
				if (PlayerPrefs.GetInt ("Sgun") == 1) {
					Buybtn.SetActive (false);
					Lock.SetActive (false);
					Unlock.SetActive (true);
					Gunprize.SetActive (false);
					shoogunbool = true;
					Counter = 2;
					Select.SetActive (true);
				} else {
					Buybtn.SetActive (true);
					Gunprize.SetActive (true);
					Lock.SetActive (true);
					Unlock.SetActive (false);
					gunsprizetext.text = "1500";
					Select.SetActive (false);
				}
			}
		
			if (M5panel.activeInHierarchy) { // M5 panel
				if (PlayerPrefs.GetInt ("M5") == 1) {
					Buybtn.SetActive (false);
					Gunprize.SetActive (false);
					Lock.SetActive (false);
					Unlock.SetActive (true);
					Counter = 3;
					Select.SetActive (true);
				} else {
					Buybtn.SetActive (true);
					Lock.SetActive (true);
					Unlock.SetActive (false);
					Gunprize.SetActive (true);
					gunsprizetext.text = "2500";
					Select.SetActive (false);
				}
			}
			if (Ak47panel.activeInHierarchy) { // Ak-47 Panel
				if (PlayerPrefs.GetInt ("Ak47") == 1) {
					Buybtn.SetActive (false);
					Gunprize.SetActive (false);
					Lock.SetActive (false);
					Unlock.SetActive (true);
					Counter = 4;
					Select.SetActive (true);
				} else {
					Buybtn.SetActive (true);
					Gunprize.SetActive (false);
					Lock.SetActive (true);
					Unlock.SetActive (false);
					Gunprize.SetActive (true);
					gunsprizetext.text = "3500";
					Select.SetActive (false);
				}
			}

			if (Sniperpanel.activeInHierarchy) {  // Sniper Panel
				if (PlayerPrefs.GetInt ("Sniper") == 1) {
					Buybtn.SetActive (false);
					Lock.SetActive (false);
					Unlock.SetActive (true);
					Gunprize.SetActive (false);
					sniperbool = true;
					Counter = 5;
					Select.SetActive (true);
				} else {
					Buybtn.SetActive (true);
					Lock.SetActive (true);
					Unlock.SetActive (false);
					Gunprize.SetActive (true);
					gunsprizetext.text = "10000";
					Select.SetActive (false);
				}
			}

			// Pistol, knife and katana read no preference, so their panels always show as owned,
			// with Select available and no price.
			if (Pistolpanel.activeInHierarchy) { // Pistol panel
				Unlock.SetActive (true);
				Buybtn.SetActive (false);
				Lock.SetActive (false);
				Gunprize.SetActive (false);
				Counter = 6;
				Select.SetActive (true);
			}
		
			if (Knifepanel.activeInHierarchy) { // Knife panel
				Unlock.SetActive (true);
				Buybtn.SetActive (false);
				Lock.SetActive (false);
				Gunprize.SetActive (false);
				Counter = 7;
				Select.SetActive (true);
			}

			if (Katanapanel.activeInHierarchy) {  // Katana panel
				Unlock.SetActive (true);
				Buybtn.SetActive (false);
				Lock.SetActive (false);
				Gunprize.SetActive (false);
				Counter = 8;
				Select.SetActive (true);
			}

		}


		//Gun Handler With click sound
		public void Pistols ()
		{ 
			// Each weapon handler plays the click if sound is on, then activates one model and its
			// panel and deactivates the other seven of each. Update picks up the newly active
			// panel on the next frame.
			if (Menu.soundCheck)
				ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			Katana.SetActive (false);
			Pistol.SetActive (true);
			M4.SetActive (false);
			M5.SetActive (false);
			ShootGun.SetActive (false);
			Ak47.SetActive (false);
			Sniper.SetActive (false);
			Knife.SetActive (false);

			Katanapanel.SetActive (false);
			Pistolpanel.SetActive (true);
			M4panel.SetActive (false);
			M5panel.SetActive (false);
			ShootGunpanel.SetActive (false);
			Ak47panel.SetActive (false);
			Sniperpanel.SetActive (false);
			Knifepanel.SetActive (false);
		}

		public void Knifes ()
		{ 
			if (Menu.soundCheck)
				ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			Pistol.SetActive (false);
			M4.SetActive (false);
			M5.SetActive (false);
			ShootGun.SetActive (false);
			Ak47.SetActive (false);
			Sniper.SetActive (false);
			Knife.SetActive (true);
			Katana.SetActive (false);

			Katanapanel.SetActive (false);
			Pistolpanel.SetActive (false);
			M4panel.SetActive (false);
			M5panel.SetActive (false);
			ShootGunpanel.SetActive (false);
			Ak47panel.SetActive (false);
			Sniperpanel.SetActive (false);
			Knifepanel.SetActive (true);
		}
	
		public void Katanas ()
		{ 
			if (Menu.soundCheck)
				ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			Katana.SetActive (true);
			Pistol.SetActive (false);
			M4.SetActive (false);
			M5.SetActive (false);
			ShootGun.SetActive (false);
			Ak47.SetActive (false);
			Sniper.SetActive (false);
			Knife.SetActive (false);

			Katanapanel.SetActive (true);
			Pistolpanel.SetActive (false);
			M4panel.SetActive (false);
			M5panel.SetActive (false);
			ShootGunpanel.SetActive (false);
			Ak47panel.SetActive (false);
			Sniperpanel.SetActive (false);
			Knifepanel.SetActive (false);
		}
	
		public void M4s ()
		{ 
			if (Menu.soundCheck)
				ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			Katana.SetActive (false);
			Pistol.SetActive (false);
			M4.SetActive (true);
			M5.SetActive (false);
			ShootGun.SetActive (false);
			Ak47.SetActive (false);
			Sniper.SetActive (false);
			Knife.SetActive (false);
		
			Katanapanel.SetActive (false);
			Pistolpanel.SetActive (false);
			M4panel.SetActive (true);
			M5panel.SetActive (false);
			ShootGunpanel.SetActive (false);
			Ak47panel.SetActive (false);
			Sniperpanel.SetActive (false);
			Knifepanel.SetActive (false);
		}
	
		public void M5s ()
		{ 
			if (Menu.soundCheck)
				ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			Katana.SetActive (false);
			Pistol.SetActive (false);
			M4.SetActive (false);
			M5.SetActive (true);
			ShootGun.SetActive (false);
			Ak47.SetActive (false);
			Sniper.SetActive (false);
			Knife.SetActive (false);
		
			Katanapanel.SetActive (false);
			Pistolpanel.SetActive (false);
			M4panel.SetActive (false);
			M5panel.SetActive (true);
			ShootGunpanel.SetActive (false);
			Ak47panel.SetActive (false);
			Sniperpanel.SetActive (false);
			Knifepanel.SetActive (false);
		}

		/// <summary>
		/// The shotgun's ownership key in Update and Buyguns is "Sgun".
		/// </summary>
		public void shootguns ()
		{ 
			if (Menu.soundCheck)
				ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			Katana.SetActive (false);
			Pistol.SetActive (false);
			M4.SetActive (false);
			M5.SetActive (false);
			ShootGun.SetActive (true);
			Ak47.SetActive (false);
			Sniper.SetActive (false);
			Knife.SetActive (false);
		
			Katanapanel.SetActive (false);
			Pistolpanel.SetActive (false);
			M4panel.SetActive (false);
			M5panel.SetActive (false);
			ShootGunpanel.SetActive (true);
			Ak47panel.SetActive (false);
			Sniperpanel.SetActive (false);
			Knifepanel.SetActive (false);
		}
	
		public void snipers ()
		{ 
			if (Menu.soundCheck)
				ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			Katana.SetActive (false);
			Pistol.SetActive (false);
			M4.SetActive (false);
			M5.SetActive (false);
			ShootGun.SetActive (false);
			Ak47.SetActive (false);
			Sniper.SetActive (true);
			Knife.SetActive (false);
		
			Katanapanel.SetActive (false);
			Pistolpanel.SetActive (false);
			M4panel.SetActive (false);
			M5panel.SetActive (false);
			ShootGunpanel.SetActive (false);
			Ak47panel.SetActive (false);
			Sniperpanel.SetActive (true);
			Knifepanel.SetActive (false);
		}
	
		public void Ak47s ()
		{ 
			if (Menu.soundCheck)
				ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			Katana.SetActive (false);
			Pistol.SetActive (false);
			M4.SetActive (false);
			M5.SetActive (false);
			ShootGun.SetActive (false);
			Ak47.SetActive (true);
			Sniper.SetActive (false);
			Knife.SetActive (false);
		
			Katanapanel.SetActive (false);
			Pistolpanel.SetActive (false);
			M4panel.SetActive (false);
			M5panel.SetActive (false);
			ShootGunpanel.SetActive (false);
			Ak47panel.SetActive (true);
			Sniperpanel.SetActive (false);
			Knifepanel.SetActive (false);
		}

		/// <summary>
		/// Buys the weapon whose panel is active if it isn't owned yet; the else-if chain stops at
		/// the first active, locked panel. On an owned weapon, or on pistol, knife or katana, only
		/// the click plays. Example: with 1200 coins on the M4 panel, 1200 &gt;= 1000, so 200 is
		/// saved, "M4" becomes 1 and the success popup shows. With 900 coins the unable-to-buy
		/// panel opens and nothing is saved.
		/// </summary>
		public void Buyguns ()
		{ 
			if (Menu.soundCheck)
				ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			if (M4panel.activeInHierarchy && PlayerPrefs.GetInt ("M4") != 1) {
				
				int totalcoin = PlayerPrefs.GetInt ("TotalCoin");

				if (PlayerPrefs.GetInt ("TotalCoin") >= 1000) {
					totalcoin = totalcoin - 1000;
					PlayerPrefs.SetInt ("TotalCoin", totalcoin);
					PlayerPrefs.SetInt ("M4", 1);
					// StartCoroutine by string finds the wait method by name, so renaming wait
					// means changing every one of these strings too.
					StartCoroutine ("wait");
				} else {
					UnabletoBuyPanel.SetActive (true);
				}
			} else if (M5panel.activeInHierarchy && PlayerPrefs.GetInt ("M5") != 1) {
				int totalcoin = PlayerPrefs.GetInt ("TotalCoin");
				if (PlayerPrefs.GetInt ("TotalCoin") >= 2500) {
					totalcoin = totalcoin - 2500;
					PlayerPrefs.SetInt ("TotalCoin", totalcoin);
					PlayerPrefs.SetInt ("M5", 1);
					StartCoroutine ("wait");
				} else {
					UnabletoBuyPanel.SetActive (true);
				}
			} else if (Ak47panel.activeInHierarchy && PlayerPrefs.GetInt ("Ak47") != 1) {
				int totalcoin = PlayerPrefs.GetInt ("TotalCoin");
				if (PlayerPrefs.GetInt ("TotalCoin") >= 3500) {
					totalcoin = totalcoin - 3500;
					PlayerPrefs.SetInt ("TotalCoin", totalcoin);
					PlayerPrefs.SetInt ("Ak47", 1);
					StartCoroutine ("wait");
				} else {
					UnabletoBuyPanel.SetActive (true);
				}
			} else if (Sniperpanel.activeInHierarchy && PlayerPrefs.GetInt ("Sniper") != 1) {
				int totalcoin = PlayerPrefs.GetInt ("TotalCoin");
				if (PlayerPrefs.GetInt ("TotalCoin") >= 10000) {
					totalcoin = totalcoin - 10000;
					PlayerPrefs.SetInt ("TotalCoin", totalcoin);
					PlayerPrefs.SetInt ("Sniper", 1);
					StartCoroutine ("wait");
				} else {
					UnabletoBuyPanel.SetActive (true);
				}
			} else if (ShootGunpanel.activeInHierarchy && PlayerPrefs.GetInt ("Sgun") != 1) {
				int totalcoin = PlayerPrefs.GetInt ("TotalCoin");
				if (PlayerPrefs.GetInt ("TotalCoin") >= 1500) {
					totalcoin = totalcoin - 1500;
					PlayerPrefs.SetInt ("TotalCoin", totalcoin);
					PlayerPrefs.SetInt ("Sgun", 1);
					StartCoroutine ("wait");
				} else {
					UnabletoBuyPanel.SetActive (true);
				}
			}
		}

		/// <summary>
		/// The Select object is only shown while an owned weapon's panel is active, which is also
		/// when Counter holds that weapon's number.
		/// </summary>
		public void select ()
		{ 
			if (Menu.soundCheck)
				ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			storeCheck = true;
			Application.LoadLevel ("SceneSelection");			
		}

		/// <summary>
		/// Replaces the unable-to-buy popup with the coin purchase panel; BackbuyCoin only closes
		/// that panel again.
		/// </summary>
		public void buyCoin ()
		{ 
			if (Menu.soundCheck)
				ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			BuyCoinPanel.SetActive (true);
			UnabletoBuyPanel.SetActive (false);
		}

		public void BackbuyCoin ()
		{ 
			if (Menu.soundCheck)
				ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			BuyCoinPanel.SetActive (false);
			
		}

		/// <summary>
		/// Shows the success popup for two seconds of scaled time. A second purchase inside that
		/// window starts another copy, and whichever copy finishes first hides the popup.
		/// </summary>
		IEnumerator wait ()
		{
			sucessfullbuy.SetActive (true);
			yield return new WaitForSeconds (2);
			sucessfullbuy.SetActive (false);
		}
	
		/// <summary>
		/// Returns to the "MainMenu" scene and requests the LevelSelectionBack back-press ad from
		/// AdsManager.
		/// </summary>
		public void Back ()
		{ 
			if (Menu.soundCheck)
				ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			Application.LoadLevel ("MainMenu");
			AdsManager.Instance.ShowBackPressAds (AdsTypeAndDefaultSetting.LevelSelectionBack);

		}

		/// <summary>
		/// Requests the same LevelSelectionBack ad as Back, but only closes the popup and stays in
		/// the shop.
		/// </summary>
		public void BackUnable ()
		{ 
			if (Menu.soundCheck)
				ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			UnabletoBuyPanel.SetActive (false);
			AdsManager.Instance.ShowBackPressAds (AdsTypeAndDefaultSetting.LevelSelectionBack);
		}



}
