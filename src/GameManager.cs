/*
 * Runs one gameplay level of the scene. Start reads the saved "Quest" index and activates the
 * matching level object. It places the selected character, picked by gameplay.count, and sets a
 * countdown for that level, then opens either the cutscene and tutorial chain or the instruction
 * popup. Update handles the win and damage flags set elsewhere, counts the timer down and triggers
 * time-up; each outcome hands the camera to SuccessCamera and later freezes play behind a result
 * panel. Button handlers pause, resume and reload scenes and step through the tutorials, many of
 * them through timed coroutines. Time.timeScale is shared by all of them, so every popup that sets
 * it to 0 needs a handler that sets it back.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

using System.Collections.Generic;
using UnityEngine.Advertisements;


public class GameManager : MonoBehaviour {

	public GameObject[] BikeControls;
	public GameObject Broom;
	public GameObject Bottle;
	public GameObject[] BikePos;
	public GameObject BurgerPopUp;

	/// <summary>
	/// Cleared by Home and set by nextLevel and HomeSuccess before a scene change; being static, it
	/// keeps its value across scene loads.
	/// </summary>
	public static bool crazylevel;
	public GameObject carDamageBackground;
	public Button carDamageHomeButton;
	public Button carDamageRestartButton;
	public GameObject CameraOne;
	public GameObject CameraTwo;
	/// <summary>
	/// Static count, reset to 0 each time the level scene starts.
	/// </summary>
	public static int dishCount;
	public GameObject[] Character;
	public Button homeButton;
	public GameObject HandBtn;
	public Text InfoText;
	public GameObject info;
	public GameObject InfoInstruction;
	public GameObject JoyStick;
	public GameObject[] levels;
	/// <summary>
	/// One-based level number from 1 to 10, derived in Start from the saved zero-based "Quest"
	/// value.
	/// </summary>
	public int Level;
	public GameObject L3_male;
	public GameObject L3_female;
	public GameObject MainCamera;
	public Button nextLevelButton;
	public GameObject ObjectToSee;
	public GameObject[] playerCar;
	public GameObject pauseImage;
	public GameObject plate;
	public GameObject plate2;
	public GameObject PizzaPopUp;
	public GameObject PizzaPick;
	public Button quitbutton;
	public Button resumeButton;
	public Button restartButton;
	public GameObject timeUpImage;
	public GameObject timerBackImage;
	public Text timeLeft;
	/// <summary>
	/// Seconds left in the level. Start gives each level its own value and Update counts it down.
	/// </summary>
	public float timer;
	public GameObject TutorialPanel;
	public GameObject Tutorialtxt1;
	public GameObject Tutorialtxt2;
	public GameObject Tutorialtxt3;
	public GameObject Tutorialtxt4;
	public GameObject Tutorialtxt5;
	public GameObject timesupBackground;
	public Button timesupHomeButton;
	public Button timesupRestartButton;
	public GameObject temp;
	public bool unLock;
	public GameObject winImage;
	/// <summary>
	/// Set true by other code on success, or by Update when time runs out on Level 10. Update
	/// handles it on one frame and clears it.
	/// </summary>
	public bool win;
	public GameObject winGameImage;
	public Button winAndRestartButton;
	public GameObject youLoose;
	public float winPauseTime = 2.0f;
	public bool levelUp;
	public GameObject rateUsPopup;
	public mainmenu menuscript;
	/// <summary>
	/// Set true by other code on failure. Update handles it only while win is false and clears it
	/// on the same frame.
	/// </summary>
	public bool damage;

	public GameObject instructionOne;
	public Text instructionText;

	public bool carloose;

	/// <summary>
	/// Once true, the countdown in Update stops.
	/// </summary>
	public bool stopTime;
	public bool playerWin;
	public GameObject cameraAction;

	public GameObject startAlert;
	public bool parked;

	public GameObject bus;
	public Image loading;

	public GameObject[] alertText;

	/// <summary>
	/// Static running score, reloaded from PlayerPrefs "TotalScore" in every Start.
	/// </summary>
	static int TotalScore;
	/// <summary>
	/// Points added to TotalScore on each win; Start sets it to 500.
	/// </summary>
	int SuccessScore;
	public Text Score;
	public GameObject L3tutorial;

	public Text ScoreText;
	/// <summary>
	/// Copy of TotalScore kept by UpdateScore so that wait() can save it.
	/// </summary>
	int ScorePoints;
	public GameObject ScoreBar;
	public GameObject SkipLevel;

	public bool timerOver;
	public GameObject[] LevelPositions;

	public GameObject pauseButton;
	public GameObject ControlsPopUp;
	public GameObject ControlsButton;
	public GameObject map;
	public GameObject takeText;
    public Text resumeCounter;
    public static bool backCam;
	public GameObject settingPopup;
	public GameObject settingPanel;
	public GameObject CamPopUp;
	public GameObject skipLevel2;
	public AudioClip click;
	public int j;

	public GameObject Fire;
	public GameObject Hitted;
	public GameObject Burn;
	public GameObject TrackOut;

	public GameObject refresh;
	public Text speed;
	public GameObject refreshBtn;
	public GameObject explosion;

    private watchvideo wtchvid;

	/// <summary>
	/// Static, so it lasts for the whole app session. Only WaitNew sets it true, after which the
	/// first-time cutscene is skipped.
	/// </summary>
	public static bool tutorialSeen;
	public static bool D_light;
	public GameObject tutorialBtn;
	public GameObject tutorialbtn2;
	public GameObject infoBtn;


	public GameObject CarButton;

	public GameObject tutorial2;
	public GameObject PickBtn;
	public Image f_image;
	public GameObject sitButton;
	public GameObject standButton;
	public GameObject CutCamera3;
	public GameObject washBtn;

	// Use this for initialization
	void Start () {
        wtchvid = FindObjectOfType(typeof(watchvideo)) as watchvideo;


		// Hide every optional camera, button and panel first, so each level branch below only
		// switches on what it needs.
		CameraOne.SetActive (false);
		CameraTwo.SetActive (false);

		dishCount = 0;

		L3_male.SetActive (false);
		L3_female.SetActive (false);

		HandBtn.SetActive (false);
		unLock = false;

		BikeControls [0].SetActive (false);
		BikeControls [1].SetActive (false);
		BikeControls [2].SetActive (false);

		infoBtn.SetActive (false);

		washBtn.SetActive (false);

		CutCamera3.SetActive (false);

		standButton.SetActive (false);
		sitButton.SetActive (false);

		f_image.enabled = false;
		f_image.gameObject.SetActive (false);

		PickBtn.SetActive (false);

		tutorial2.SetActive (false);
		
		JoyStick.SetActive (false);

		CarButton.SetActive (false);

		tutorialBtn.SetActive (false);
		tutorialbtn2.SetActive (false);
		
		refreshBtn.SetActive (false);
		Hitted.SetActive (false);
		Burn.SetActive (false);
		TrackOut.SetActive (false);

		skipLevel2.SetActive (false);
		
		settingPopup.SetActive (false);
		settingPanel.SetActive (false);
		CamPopUp.SetActive (false);
		backCam = false;
		takeText.SetActive (false);
		map.SetActive (true);
		TutorialPanel.SetActive (false);
		Tutorialtxt1.SetActive (false);
		Tutorialtxt2.SetActive (false);
		Tutorialtxt3.SetActive (false);
		Tutorialtxt4.SetActive (false);
		Tutorialtxt5.SetActive (false);
		
		ControlsButton.SetActive (false);
		ControlsPopUp.SetActive (false);
		win = false;
		pauseButton.SetActive (false);
		timerOver = false;
		SkipLevel.SetActive (false);
		ScoreBar.SetActive (false);
		// The saved total replaces whatever the static field held from an earlier scene.
		TotalScore = PlayerPrefs.GetInt ("TotalScore");
		ShowScore ();
		L3tutorial.SetActive (false);
		SuccessScore = 500;
		loading.fillAmount = 0.0f;



		parked = false;
		Score.text = TotalScore + " Score";

		// Placeholder countdown that every branch for Levels 1 to 10 replaces. A level outside
		// that range would keep 3 s and hit time-up after about 2.5 s.
		timer = 3.0f;
		levelUp = false; 
		damage = false;
		carloose = false;
		stopTime = false;
		playerWin = false;
		startAlert.SetActive (false);

		cameraAction.SetActive (false);
	
		instructionOne.gameObject.SetActive (false);
		winImage.SetActive (false);
		timeUpImage.gameObject.SetActive (false);

		timerBackImage.SetActive (false);
		youLoose.gameObject.SetActive (false);

		menuscript = GetComponent<mainmenu> ();

		rateUsPopup.gameObject.SetActive (false);

		info.gameObject.SetActive (false);
		pauseImage.gameObject.SetActive (false);
		winGameImage.gameObject.SetActive (false);
	
		timesupBackground.gameObject.SetActive (false);
		carDamageBackground.gameObject.SetActive (false);

		// Time.timeScale is global and survives scene loads, and the failure panels leave it at 0
		// before a reload, so it must be reset here.
		Time.timeScale = 1.0f;

		// Ad SDKs are started only on an Android device build, not in the editor.
		if (Application.platform == RuntimePlatform.Android && !Application.isEditor) {
			Advertisement.Initialize (Adpack.Unity_ID);
			
			admob.Admob.Instance ().initAdmob (Adpack.AD_MOB_ID, Adpack.AD_MOB_INTERSTITIAL_ID);
			
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.SmartBanner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
			
			admob.Admob.Instance ().loadInterstitial ();
			
			Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
			
			Heyzap.HZInterstitialAd.fetch ("default");
			
			AppLovin.SetSdkKey (Adpack.apploving);
			
			AppLovin.InitializeSdk ();
			
			AppLovin.SetUnityAdListener (gameObject.name);
			
			AppLovin.PreloadInterstitial ();
		}


			// SuccessCamera stays off until a win, a time-up or damage turns it on.
			MainCamera.GetComponent<SuccessCamera> ().enabled = false;

		// Example: a saved value of 2 gives Level 3, which activates levels[2] and moves the car
		// to BikePos[2].
		Level = PlayerPrefs.GetInt("Quest");

		Level = Level + 1;
		if(Level>0){
			levels[Level-1].SetActive(true);

		}


		for (int i = 0; i < alertText.Length; i++) {
			alertText[i].SetActive (false);		
		}

		// gameplay.count indexes playerCar, Character and the Person lookups, so these arrays must
		// have matching entries.
		playerCar [gameplay.count].transform.position = BikePos[Level-1].transform.position;

		// Setup Joystick Controller
		JoyStick.GetComponent<EasyJoystick>().XAxisTransform = Character [gameplay.count].transform;
		// Both joystick axes drive the same character transform.
		JoyStick.GetComponent<EasyJoystick> ().YAxisTransform = Character [gameplay.count].transform;

		Character [gameplay.count].GetComponent<Person>().ChildPizza .SetActive (false);

		// Setup Map Target

		map.GetComponent<MapCanvasController> ().playerTransform = Character [gameplay.count].transform;


		//Setup Instructions

		if (Level == 1) {
			// Level 1 does not call StartLevel. It places the character itself and gets the
			// longest countdown, 300 s, which shows as "05:00".
			alertText[Level-1].SetActive (true);
			timerBackImage.SetActive (false);
			timer = 300.0f;
			cameraAction.SetActive (false);

			Character [gameplay.count].transform.position = LevelPositions [Level - 1].transform.position;
			Character [gameplay.count].transform.rotation = LevelPositions [Level - 1].transform.rotation;
			
			//Setup Camera Target
			MainCamera.GetComponent<VehicleCamera> ().target = Character [gameplay.count].transform;

			// On the first visit in a session the cutscene runs CameraOne, CameraTwo and then the
			// tutorial, with MainCamera off. Otherwise the instruction popup opens after 2 s.
			if (!tutorialSeen) {
				// Start Cutscene and Tutorials
				CutScene ();
				MainCamera.SetActive (false);
			

			} else{
				
				MainCamera.SetActive(true);
				cameraAction.SetActive(false);
				StartCoroutine(instructions());
				
			}
		} 
		else if (Level == 2) {
			// Levels 2 and 4 to 10 share one pattern: a countdown, the instruction popup after 2 s
			// (which freezes time), and StartLevel to place the character.
			timer = 130.0f;
			StartCoroutine(instructions());
			
			
			
			StartLevel ();
		} 
		else if (Level == 3) {

			timer = 150.0f;

			// Level 3 swaps the broom in the scene for the character's held broom. Tutorial3 waits
			// 8 s before calling StartLevel, so placement happens later than in other levels.
			this.Broom.SetActive(false);
			Character [gameplay.count].GetComponent<Person> ().ChildBroom .SetActive (true);

			print ("Yes");
			Tutorial3();

		} 
		else if (Level == 4) {
			StartCoroutine(instructions());
			timer = 90.0f;

			StartLevel ();
		} 
		else if (Level == 5) {

			timer = 150.0f;
			StartCoroutine(instructions());
			// Levels 5 and 8 start with the pizza already in hand.
			Character [gameplay.count].GetComponent<Person> ().ChildPizza .SetActive (true);
			StartLevel ();
		} 
		else if (Level == 6) {

			timer = 200.0f;
			StartCoroutine(instructions());
			StartLevel ();
		} 
		else if (Level == 7) {

			timer = 90.0f;
			StartCoroutine(instructions());
			
			StartLevel ();
		} 
		else if (Level == 8) {

			timer = 60.0f;
			StartCoroutine(instructions());
			Character [gameplay.count].GetComponent<Person> ().ChildPizza .SetActive (true);
			StartLevel ();
		} 
		else if (Level == 9) {

			timer = 50.0f;
			StartCoroutine(instructions());
			StartLevel ();
		}
		else if (Level == 10) {

			timer = 120.0f;
			StartCoroutine(instructions());
			StartLevel ();
		} 
	}
	
	/// <summary>
	/// Waits 1.5 s and then tries two ad networks in a fixed order, falling back to the second if
	/// the first has nothing ready. Add2 to Add5 follow the same pattern with other pairs or
	/// orders. WaitForSeconds uses scaled time, so at the 0.5 win speed this is about 3 real
	/// seconds, which still comes before wait() freezes the game.
	/// </summary>
	IEnumerator Add1()
	{
		yield return new WaitForSeconds (1.5f);

		if (Application.platform == RuntimePlatform.Android && !Application.isEditor) {	
			if (AppLovin.HasPreloadedInterstitial ()) {
				AppLovin.ShowInterstitial ();
			} else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
				Heyzap.HZInterstitialAd.Show ();
			} 
		}
	}

	IEnumerator Add3()
	{
		yield return new WaitForSeconds (1.5f);

		if (Application.platform == RuntimePlatform.Android && !Application.isEditor) {	
			if (Heyzap.HZInterstitialAd.IsAvailable ()) {
				Heyzap.HZInterstitialAd.Show ();
			} else if (AppLovin.HasPreloadedInterstitial ()) {
				AppLovin.ShowInterstitial ();
			} 
		}
	}

	IEnumerator Add2()
	{
		yield return new WaitForSeconds (1.5f);

		if (Application.platform == RuntimePlatform.Android && !Application.isEditor) {	
			if (Advertisement.IsReady ()) {
				Advertisement.Show ();
			} else if (admob.Admob.Instance ().isInterstitialReady ()) {
				admob.Admob.Instance ().showInterstitial ();
			}
		}
	}
	
	IEnumerator Add4()
	{
		yield return new WaitForSeconds (1.5f);

		if (Application.platform == RuntimePlatform.Android && !Application.isEditor) {	
			if (Advertisement.IsReady ()) {
				Advertisement.Show ();
			} else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
				Heyzap.HZInterstitialAd.Show ();
			}
		}
	}

	IEnumerator Add5()
	{
		yield return new WaitForSeconds (1.5f);

		if (Application.platform == RuntimePlatform.Android && !Application.isEditor) {	
			if (admob.Admob.Instance ().isInterstitialReady ()) {
				admob.Admob.Instance ().showInterstitial ();
			} else if (AppLovin.HasPreloadedInterstitial ()) {
				AppLovin.ShowInterstitial ();
			}
		}
	}

	// Update is called once per frame
	void Update () {

		// Escape, which is the Android back button, shows an interstitial and then pauses.
		if(Input.GetKeyDown(KeyCode.Escape)){

			if (Application.platform == RuntimePlatform.Android && !Application.isEditor) {	
				if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();
				} else if (admob.Admob.Instance ().isInterstitialReady ()) {
					admob.Admob.Instance ().showInterstitial ();
				}
			}
		
			pauseMenu();
		}

		// On the frame win is true, the level picks the ad coroutine, and level n shares one with
		// level n+5. This check runs before the win block below clears win, so it fires once per
		// win.
		if (Level == 1) {
			if(win){
				StartCoroutine (Add1 ());
			}
		} else if (Level == 2) {
			if(win){
				StartCoroutine (Add2 ());
			}
		} else if (Level == 3) {
			if(win){
				StartCoroutine (Add3 ());
			}
		} else if (Level == 4) {
			if(win){
				StartCoroutine (Add4 ());
			}
		} else if (Level == 5) {
			if(win){
				StartCoroutine (Add5 ());
			}
		} else if (Level == 6) {
			if(win){
				StartCoroutine (Add1 ());
			}
		} else if (Level == 7) {
			if(win){
				StartCoroutine (Add2 ());
			}
		} else if (Level == 8) {
			if(win){
				StartCoroutine (Add3 ());
			}
		} else if (Level == 9) {
			if(win){
				StartCoroutine (Add4 ());
			}
		} else if (Level == 10) {
			if(win){
				StartCoroutine (Add5 ());
			}
		}

		if (!win) {
			// Freeze the character in idle and hand the camera to SuccessCamera. damageWait then
			// runs the failure sequence.
			if (damage) {
				infoBtn.SetActive (false);
				MainCamera.GetComponent<VehicleCamera> ().enabled = false;
				JoyStick.SetActive (false);
				map.SetActive (false);

				Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("walk", false);
				Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("run", false);
				Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("idle", true);
				
				MainCamera.GetComponent<SuccessCamera> ().enabled = true;
				StartCoroutine (damageWait ());
				damage = false;
			}
		}


		// Stops the countdown, runs at half speed, points SuccessCamera at the character and hides
		// the HUD. wait() finishes the scoring.
		if (win) {
			
			stopTime = true;
			infoBtn.SetActive (false);
			Time.timeScale = 0.5f;
			MainCamera.GetComponent<VehicleCamera>().enabled = false;
			MainCamera.GetComponent<SuccessCamera>().Player = Character [gameplay.count].transform ;
			JoyStick.SetActive (false);
			map.SetActive (false);
			MainCamera.GetComponent<SuccessCamera>().enabled = true;
			pauseButton.gameObject.SetActive (false);
			ScoreBar.SetActive (false);
			refreshBtn.SetActive (false);
			timerBackImage.SetActive (false);
			ControlsButton.SetActive (false);
			map.SetActive (false);
			StartCoroutine (wait ());
			win = false;

		}

		if (Input.GetKey (KeyCode.B)) {
			
			levelUp = true;
		}
		
		// The countdown stops at zero or once stopTime is set on a win or at time-up. It uses
		// scaled time, so it also stops while timeScale is 0.
		if (timer > 0 && stopTime == false) {
			timer -= Time.deltaTime;
		}
		// Example: timer 125.4 gives minutes 2 and seconds 5.4, shown as "02:05". The leading "0"
		// is literal text.
		float minutes = Mathf.Floor(timer / 60);
		float seconds = timer % 60;
		
		
		timeLeft.text = "0"+minutes + ":" + Mathf.FloorToInt (seconds).ToString ("D2");
		
		if (!win) {
			// Time-up fires at 0.5 s left rather than 0. Setting the timer back to 1 and stopping
			// the countdown keeps the check from matching again.
			if (timer <= 0.5f) {
				timer = 1;
				stopTime = true;
				print (Level + "is not win");
				MainCamera.GetComponent<VehicleCamera>().enabled = false;
				MainCamera.GetComponent<SuccessCamera>().enabled = true;
				
				// On Level 10 running out of time counts as a win: win is set here, and the win
				// block earlier in Update handles it on the next frame. Other levels go to
				// FailCount after 2 s.
				if(Level != 10 ){
					carloose = true;
					StartCoroutine (timeroverwait());
				}
				else{
					win = true;
				}
				
				timeUpImage.gameObject.SetActive (true);
				Time.timeScale = 0.5f;

				pauseButton.gameObject.SetActive (false);
				refreshBtn.SetActive (false);
				timerBackImage.gameObject.SetActive (false);
			}
		}
	}



	/// <summary>
	/// Freezes play with timeScale 0 and hides the HUD; resumeGame undoes this.
	/// </summary>
	public void pauseMenu()
	{
		ButtonClick ();

		if (Application.platform == RuntimePlatform.Android && !Application.isEditor) {	
			if (Heyzap.HZInterstitialAd.IsAvailable ()) {
				Heyzap.HZInterstitialAd.Show ();
			} else if (admob.Admob.Instance ().isInterstitialReady ()) {
				admob.Admob.Instance ().showInterstitial ();
			}
		}


		Time.timeScale = 0f;

		infoBtn.SetActive (false);
		JoyStick.SetActive (false);
		pauseImage.gameObject.SetActive (true);
		pauseButton.gameObject.SetActive (false);
		refreshBtn.SetActive (false);

		map.SetActive (false);

		timerBackImage.gameObject.SetActive (false);

		ControlsButton.SetActive (false);
	}
	public void resumeGame()
	{
		ButtonClick ();
        

		// The joystick returns only if the character object is active.
		if (Character [gameplay.count].gameObject.activeSelf) {
			JoyStick.SetActive (true);
		}

		infoBtn.SetActive (true);
		Time.timeScale = 1f;

		pauseImage.gameObject.SetActive (false);
		pauseButton.gameObject.SetActive (true);

		if (Character [gameplay.count].activeSelf) {
			ControlsButton.SetActive (false);
			refreshBtn.SetActive (false);
		} else {
			ControlsButton.SetActive (false);
			refreshBtn.SetActive (false);
		}


		map.SetActive (true);
		
		timerBackImage.gameObject.SetActive (true);

	}

	/// <summary>
	/// D_light is set before the reload. The lines after LoadLevel still run in this call, so the
	/// ad and the timeScale reset take effect.
	/// </summary>
	public void restart()
	{
		ButtonClick ();
		D_light = true;

		Application.LoadLevel("MainScene");

		if (Application.platform == RuntimePlatform.Android && !Application.isEditor) {	
			if (AppLovin.HasPreloadedInterstitial ()) {
				AppLovin.ShowInterstitial ();
			} else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
				Heyzap.HZInterstitialAd.Show ();
			}
		}
		
		Time.timeScale = 1f;
	}

	
	/// <summary>
	/// Removes the banner that Start created under the name "defaultBanner". The interstitial here
	/// is not limited to Android.
	/// </summary>
	public void Home()
	{
		ButtonClick ();
		Application.LoadLevel("MainMenu");
		if (AppLovin.HasPreloadedInterstitial ()) {
			AppLovin.ShowInterstitial ();
		} else if (admob.Admob.Instance ().isInterstitialReady ()) {
			admob.Admob.Instance ().showInterstitial ();
		}

		admob.Admob.Instance ().removeBanner ("defaultBanner");

		crazylevel = false;
	}

	/// <summary>
	/// failCounter goes back to 1, so the next level starts with its full retry. Progress is saved
	/// through CLProgress with the zero-based index for Levels 1 to 9; Level 10 saves nothing.
	/// </summary>
	public void nextLevel()
	{
		admob.Admob.Instance ().removeBanner ("defaultBanner");
		ButtonClick ();
		failCounter = 1;
		if (Level < 10) {
			GetComponent<CLProgress> ().updateLevel ("Quest", Level - 1);
		}

		crazylevel = true;
		Application.LoadLevel ("Loading");
	}

	/// <summary>
	/// Closes the start popup, turns the HUD back on and sets timeScale back to 1. ControlsButton
	/// shows only while the character object is inactive.
	/// </summary>
	public void startOk()
	{
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.HomeScreen);

		ButtonClick ();
		map.SetActive(true);


		JoyStick.SetActive (true);
		infoBtn.SetActive (true);

		pauseButton.gameObject.SetActive (true);
		timerBackImage.SetActive (true);

		if (!Character [gameplay.count].activeSelf) {
			ControlsButton.SetActive (true);
			refreshBtn.SetActive (false);
		} else {
			ControlsButton.SetActive (false);
			refreshBtn.SetActive (false);
		}


		info.gameObject.SetActive (false);
		Time.timeScale = 1f;

	}


	/// <summary>
	/// Waits 2 scaled seconds, shows this level's objective and freezes time. A handler that sets
	/// timeScale back to 1, such as startOk or InfoOk, must follow.
	/// </summary>
	IEnumerator instructions()
	{
		yield return new WaitForSeconds (2f);
		info.gameObject.SetActive (true);

		instructionOne.gameObject.SetActive (true);

		if (Level == 1) {
			instructionText.text = "Go to the Restaurant and Open the door";

		} 
		else if (Level == 2) {
			
			instructionText.text = "Make sure you clean the resrtaurant before Customers come...";

		} 
		else if (Level == 3) {
			instructionText.text = "The Chef has come to cook, wash your hands and wait for customers...";
			
		} else if (Level == 4) {
			instructionText.text = "Server these Customers what they want...";

		} else if (Level == 5) {
			instructionText.text = "You are told to Deilever a pizza on time outside...";
			
		} else if (Level == 6) {
			instructionText.text = "Go to the Restaurant and Server the Customers. be quike...";
			
		} else if (Level == 7) {
			instructionText.text = "Serve the Right dish to the right customers...";
			
		} else if (Level == 8) {
			instructionText.text = "take a home delievery real quike...";
			
		} else if (Level == 9) {
			instructionText.text = "Go back to Restaurant and take your pay from the Manager...";
			
		} else if (Level == 10) {
			instructionText.text = "You have done your job for today, take your ride and Enjoy...";	
		} 
		Time.timeScale = 0f;
	}

	/// <summary>
	/// Repeats the objective texts from instructions() in a separate popup. A change to a text has
	/// to be made in both places. Freezes time until InfoOk runs.
	/// </summary>
	public void Info()
	{
		info.gameObject.SetActive (true);


		InfoInstruction.gameObject.SetActive (true);
		
		if (Level == 1) {
			InfoText.text = "Go to the Restaurant and Open the door";
			
		} 
		else if (Level == 2) {
			
			InfoText.text = "Make sure you clean the resrtaurant before Customers come...";
			
		} 
		else if (Level == 3) {
			InfoText.text = "The Chef has come to cook, wash your hands and wait for customers...";
			
		} else if (Level == 4) {
			InfoText.text = "Server these Customers what they want...";
	
		} else if (Level == 5) {
			InfoText.text = "You are told to Deilever a pizza on time outside...";
			
		
		} else if (Level == 6) {
			InfoText.text = "Go to the Restaurant and Server the Customers. be quike...";
			
		
		} else if (Level == 7) {
			InfoText.text = "Serve the Right dish to the right customers...";
			
		
		} else if (Level == 8) {
			InfoText.text = "take a home delievery real quike...";
			
		
		} else if (Level == 9) {
			InfoText.text = "Go back to Restaurant and take your pay from the Manager...";
			
		} else if (Level == 10) {
			InfoText.text = "You have done your job for today, take your ride and Enjoy...";	
		} 
		Time.timeScale = 0f;

	}

	public void InfoOk()
	{
		InfoInstruction.gameObject.SetActive (false);
		
		info.gameObject.SetActive (false);
		Time.timeScale = 1f;
	}
	
	
	public void guiOff()
	{
		timerBackImage.gameObject.SetActive (false);
		
	}
	

	
	/// <summary>
	/// Started with the instructions popup at the end of the Level 3 cutscene. After 6 s it shows
	/// the rating popup and freezes; rateUs or noRate resumes.
	/// </summary>
	IEnumerator ratelevelthree()
	{
		yield return new WaitForSeconds (6);

		
		rateUsPopup.gameObject.SetActive (true);
		Time.timeScale = 0f;
	}
	

	
	public void rateUs()
	{
		ButtonClick ();
		
		// Opens the app's store page by its package name from Adpack.
		Application.OpenURL("market://details?id=" + Adpack.PACKAGE_NAME);
		
		rateUsPopup.gameObject.SetActive (false);
		
		Time.timeScale = 1;
		
	}
	
	public void noRate()
	{
	
		ButtonClick ();
		
		rateUsPopup.gameObject.SetActive (false);
		
		Time.timeScale = 1;
		
	}
	

	/// <summary>
	/// Clears win a second time and waits 2 s, which is about 4 real seconds at the 0.5 win speed.
	/// It then adds SuccessScore and saves the total; for example 1000 becomes 1500. After 1 s more
	/// it freezes. Winning Level 3 or Level 6 stores the flag "car1" or "car2".
	/// </summary>
	IEnumerator wait()
	{

		win = false;
		yield return new WaitForSeconds (2f);

		UpdateScore(SuccessScore);
		PlayerPrefs.SetInt ("TotalScore", ScorePoints);
		winGameImage.gameObject.SetActive (true);
		yield return new WaitForSeconds (1f);

		Time.timeScale = 0f;

		if (Level == 3) {
			PlayerPrefs.SetInt("car1",1);
		}
		else if(Level==6){
			PlayerPrefs.SetInt("car2",1);
		}
	}

	/// <summary>
	/// Shows the loss image, then plays cry after 1 s. After 3 s more it shows the retry panel, or
	/// the skip panel on a repeated failure.
	/// </summary>
	IEnumerator damageWait()
	{

		youLoose.SetActive (true);

		refreshBtn.SetActive (false);
		pauseButton.gameObject.SetActive (false);
		ScoreBar.SetActive (false);
		timerBackImage.SetActive (false);
		ControlsButton.SetActive (false);
		yield return new WaitForSeconds (1f);
		Character [gameplay.count].GetComponent<Person>().anim.SetBool ("idle", false);
		Character[gameplay.count].GetComponent<Person> ().anim.SetBool ("cry", true);
		yield return new WaitForSeconds (3f);

	
		if (failCounter >=2) {
			skipLevel2.SetActive (true);
		} else {
			carDamageBackground.gameObject.SetActive (true);
			failCounter ++;
		}
		
		// Update already cleared damage when it started this coroutine, so its damage branch runs
		// once. The game is then frozen until a panel button reloads or resumes it.
		damage = false;
		Time.timeScale = 0;

	}
	
	/// <summary>
	/// Time-up path: after 2 s, FailCount chooses between the time-up retry panel and the skip
	/// panel.
	/// </summary>
	IEnumerator timeroverwait()
	{
		yield return new WaitForSeconds (2f);
		FailCount ();
		
	}

	/// <summary>
	/// Static and shared by the damage and time-up paths, so it survives restart reloads. It starts
	/// at 1; the first failure shows a retry panel and sets it to 2, and any later failure shows a
	/// skip panel until nextLevel resets it.
	/// </summary>
	public static int failCounter = 1;
	public void FailCount()
	{

		if (failCounter >=2) {
			SkipLevel.SetActive (true);
		} else {
			timesupBackground.gameObject.SetActive (true);
			failCounter ++;
		}
				
		Time.timeScale = 0;
		
	}

	/// <summary>
	/// After 4 s it shows the Level 3 tutorial or the start alert and freezes; startButton closes
	/// either one and resumes.
	/// </summary>
	IEnumerator maincamOn()
	{
		yield return new WaitForSeconds (4f);

		if(Level == 3){
			L3tutorial.SetActive(true);
		}
		else{

			startAlert.SetActive (true);
		}
		Time.timeScale = 0;
	}

	public void startButton(){
		startAlert.SetActive (false);
		L3tutorial.SetActive (false);
		Time.timeScale = 1f;
		cameraAction.SetActive (false);
		timerBackImage.gameObject.SetActive (true);
		
	}


	public void ShowScore()
	{		
		ScoreText.text = TotalScore.ToString();
	}
	
	/// <summary>
	/// Adds to the static total, copies it into ScorePoints for saving, and refreshes the score
	/// text.
	/// </summary>
	public void UpdateScore(int scr)
	{
		TotalScore+=scr;
		ScorePoints = TotalScore;
		ScoreText.text = TotalScore.ToString();
	}

	/// <summary>
	/// Declining the skip offer brings back the retry panel that matches the failure: time-up if
	/// SkipLevel is showing, otherwise car damage.
	/// </summary>
	public void NoSkip(){
		ButtonClick ();
		if (SkipLevel.activeSelf) {
			SkipLevel.SetActive (false);
			timesupBackground.SetActive (true);
		} else {
			
			skipLevel2.SetActive (false);
			carDamageBackground.gameObject.SetActive (true);	
			
		}
	}


	/// <summary>
	/// Tutorial chain: text1 shows step 1 and its button after 2 s, then the text2 to text5
	/// handlers each show the next step and hide the one before it, and tutorialEnd closes the
	/// panel.
	/// </summary>
	public void Tutorial()
	{
		TutorialPanel.SetActive (true);
		StartCoroutine (text1 ());
	}

	IEnumerator text1()
	{
		yield return new WaitForSeconds (2f);
		Tutorialtxt1.SetActive (true);
		yield return new WaitForSeconds (2f);
		tutorialBtn.SetActive(true);
	}

	/// <summary>
	/// Sets timeScale back to 1 so the 2 s wait in TextTwo can finish.
	/// </summary>
	public void text2()
	{
		ButtonClick ();
		Tutorialtxt1.SetActive (false);
        Time.timeScale = 1f;
		StartCoroutine (TextTwo ());
	}

	IEnumerator TextTwo()
	{
       
        yield return new WaitForSeconds (1f);
        yield return new WaitForSeconds (1f);
		Tutorialtxt2.SetActive(true);
		ControlsButton.SetActive (false);
	}

	public void text3()
	{
		ButtonClick ();
		Time.timeScale = 1f;
		StartCoroutine (textThree ());
		Tutorialtxt3.SetActive (true);
		Tutorialtxt2.SetActive (false);
		timerBackImage.SetActive (true);
	}

	IEnumerator textThree()
	{
		
		yield return new WaitForSeconds (1f);
		yield return new WaitForSeconds (1f);
    }

	public void text4()
	{
		ButtonClick ();
		Tutorialtxt4.SetActive (true);
		Tutorialtxt3.SetActive (false);
		timerBackImage.SetActive (false);
	}

	public void text5()
	{
		ButtonClick ();
		Tutorialtxt5.SetActive (true);
		Tutorialtxt4.SetActive (false);
		JoyStick.SetActive (true);
	}

	/// <summary>
	/// timeScale is set to 1 before ImageFade, because the fade stalls while time is frozen. One
	/// second later End_T swaps the cutscene view for MainCamera and shows the character, and the
	/// instruction popup follows at 2 s.
	/// </summary>
	public void tutorialEnd()
	{
		ButtonClick ();
		Tutorialtxt5.SetActive (false);
		TutorialPanel.SetActive (false);
		ScoreBar.SetActive (false);
		JoyStick.SetActive (false);
		Time.timeScale = 1f;
		ImageFade ();

		StartCoroutine (End_T ());

		StartCoroutine (instructions ());

	}

	IEnumerator End_T(){
		yield return new WaitForSeconds (1f);
		cameraAction.SetActive (false);
		Character [gameplay.count].SetActive (true);
		MainCamera.SetActive (true);

	}

	public void CloseSetting(){
		ButtonClick ();
		settingPanel.SetActive (false);
		CamPopUp.SetActive (false);
		ControlsPopUp.SetActive (false);
		Time.timeScale = 1f;
	}

	public void OpenCam()
	{
		ButtonClick ();
		CamPopUp.SetActive (true);
		
	}

	public void OpenCar()
	{
		ButtonClick ();
		ControlsPopUp.SetActive (true);
		
	}

	public void NearCam(){
		
		ButtonClick ();
		// NearCam and farCam change only the distance, so height and angle stay from the last
		// NormalCam.
		MainCamera.GetComponent<VehicleCamera> ().distance = 1.11f;
		CamPopUp.SetActive (false);
	}

	public void NormalCam(){
		
		ButtonClick ();
			MainCamera.GetComponent<VehicleCamera> ().distance = 10f;
			MainCamera.GetComponent<VehicleCamera> ().height = 2f;
			MainCamera.GetComponent<VehicleCamera> ().Angle = 20f;
		CamPopUp.SetActive (false);
	}

	public void farCam(){
		ButtonClick ();
		
		MainCamera.GetComponent<VehicleCamera> ().distance = 8f;
		CamPopUp.SetActive (false);
	}
	
	
	/// <summary>
	/// Places the character at LevelPositions[Level - 1], so there must be one entry per level. It
	/// then makes MainCamera follow the character.
	/// </summary>
	public void StartLevel(){
		Character [gameplay.count].transform.position = LevelPositions [Level - 1].transform.position;
		Character [gameplay.count].transform.rotation = LevelPositions [Level - 1].transform.rotation;

		MainCamera.GetComponent<VehicleCamera> ().target = Character [gameplay.count].transform;
		MainCamera.SetActive (true);
		
	
		
	}

	/// <summary>
	/// Needs an AudioSource on the same GameObject.
	/// </summary>
	public void ButtonClick(){
		GetComponent<AudioSource>().PlayOneShot(click,0.7F);
	}

	/// <summary>
	/// Puts the current car back at the refresh marker's position and rotation.
	/// </summary>
	public void refreshPos(){
		playerCar[gameplay.count].transform.position = refresh.transform.position;
		playerCar[gameplay.count].transform.rotation = refresh.transform.rotation;
	}
	
	
	
	IEnumerator CharacterOn(){
		yield return new WaitForSeconds (1.5f);
		Character [gameplay.count].SetActive (true);
		JoyStick.SetActive (true);
	}

	public void TutorialTwo()
	{
		tutorial2.SetActive(true);
		StartCoroutine (T2_Button ());

		
		
	}
	
	public void TutorialTwo_End()
	{
		tutorial2.SetActive(false);
        Time.timeScale = 1f;
		if (Level == 2) {
			standButton.SetActive(true);
		}
	}

	IEnumerator T2_Button(){
		yield return new WaitForSeconds (2f);
		tutorialbtn2.SetActive (true);
        Time.timeScale = 0f;
	}

	

	

	
	/// <summary>
	/// Level 6 plays "downPick" and reveals the first grandchild of the level object; other levels
	/// play "pick". JoyStickOn finishes the pickup after 1 s.
	/// </summary>
	public void PickBook()
	{
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("idle", false);
		if (Level == 6) {
			Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("downPick", true);
		} else {
			Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("pick", true);
		}
		StartCoroutine (JoyStickOn ());
		PickBtn.SetActive (false);
		if(Level == 6){
			levels[Level-1].transform.GetChild(0).transform.GetChild (0).gameObject.SetActive(true);
			}
		
		
	}

	IEnumerator JoyStickOn()
	{
		yield return new WaitForSeconds (1f);
		JoyStick.SetActive (true);
		// Destroys both pickup placeholders, the manager's temp and the Person's temp, then shows
		// the held broom and returns the animator to idle.
		Destroy (temp);
		Destroy (Character [gameplay.count].GetComponent<Person> ().temp);
		Character [gameplay.count].GetComponent<Person> ().ChildBroom.SetActive (true);
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("downPick", false);
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("pick", false);
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("idle", true);
		
	}

	public void ImageFade()
	{
		StartCoroutine (CutSceneStarted ());
	}

	/// <summary>
	/// Fade in: alpha rises by deltaTime × 4 on each step. At 60 fps that is about 0.067 per frame,
	/// so the screen is opaque after about 0.25 s. It then holds for 1 s and fades out at the same
	/// rate. Both WaitForSeconds and deltaTime use scaled time, so a fade started at timeScale 0
	/// stalls until time resumes.
	/// </summary>
	IEnumerator CutSceneStarted()
	{
		// Waits one frame before showing the overlay.
		yield return null;
		f_image.gameObject.SetActive (true);
		f_image.enabled = true;
		
		CanvasGroup Canvas = f_image.GetComponent<CanvasGroup>();
		Canvas.alpha = 0.0f;
		
		while (Canvas.alpha < 1) {
			Canvas.alpha += Time.deltaTime * 4f;
			yield return new WaitForSeconds(0.01f);
		}
		
		StartCoroutine (ImageUnFade ());
	}
	
	IEnumerator ImageUnFade()
	{
		yield return new WaitForSeconds(1f);
		CanvasGroup Canvas = f_image.GetComponent<CanvasGroup>();     
		Canvas.alpha = 1.0f;
		print (Canvas.alpha);
		while( Canvas.alpha >0  ){
			Canvas.alpha -= Time.deltaTime*4f;
			yield return new WaitForSeconds(0.01f); 
		}
		f_image.enabled = false;
		f_image.gameObject.SetActive (false);
	}

	/// <summary>
	/// Level 9 also fades the screen. On every level except 2 the stand button appears after 2 s;
	/// on Level 2, TutorialTwo_End shows it instead.
	/// </summary>
	public void SitButton()
	{
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("idle", false);
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("sit", true);
		sitButton.SetActive (false);

		if (Level == 9) {
			ImageFade ();

		}
		if (Level != 2) {
			StartCoroutine (cutTimeOver ());
		}

	}

	IEnumerator cutTimeOver(){
		yield return new WaitForSeconds (2f);
		standButton.SetActive(true);
	}

	public void stand()
	{
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("sit", false);
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("idle", true);
		MainCamera.SetActive (true);
		MainCamera.GetComponent<VehicleCamera> ().target = Character [gameplay.count].transform;
		cameraAction.SetActive (false);
		standButton.SetActive (false);
		JoyStick.SetActive (true);

	}

	/// <summary>
	/// Level 3 cutscene: CutCamera3 plays for 8 s, then the level starts and both the instructions
	/// popup (2 s) and the rating popup (6 s) are scheduled.
	/// </summary>
	public void Tutorial3()
	{
		MainCamera.SetActive(false);
		CutCamera3.SetActive(true);
		StartCoroutine (MainCamOn ());
	}
	
	IEnumerator MainCamOn()
	{
		yield return new WaitForSeconds (8f);
		CutCamera3.SetActive(false);
		StartLevel();
		StartCoroutine (instructions ());
		StartCoroutine (ratelevelthree ());
	}

	public void LetsRace()
	{
		JoyStick.SetActive (true);
	}

	


	
	/// <summary>
	/// Needs otherKids on child index 2 of the current level object. After 1.5 s, hitReact
	/// activates child index 1, so the child order of each level object matters.
	/// </summary>
	public void hitKid()
	{
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("idle", false);
	    Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("hit", true);
		levels [Level - 1].transform.GetChild (2).GetComponent<otherKids> ().anim.SetBool("hurt",true);

		StartCoroutine (hitReact());
	}

	IEnumerator hitReact()
	{
		yield return new WaitForSeconds (1.5f);
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("hit", false);
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("idle", true);
		levels [Level - 1].transform.GetChild (1).gameObject.SetActive (true);
	}

	/// <summary>
	/// unLock turns true at the start of the 3 s animation, not at its end.
	/// </summary>
	public void WashHands()
	{
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("idle", false);
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("unlock", true);
		unLock = true;
		washBtn.SetActive (false);

		StartCoroutine (WashWait());
		
	}

	IEnumerator WashWait()
	{
		yield return new WaitForSeconds (3f);
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("unlock", false);
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("idle", true);
		
	}

	/// <summary>
	/// The wash animation runs for 2 s before the joystick comes back.
	/// </summary>
	public void hands()
	{
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("idle", false);
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("wash", true);
		HandBtn.SetActive (false);
		StartCoroutine (handsWait());
		
		
	}
	
	IEnumerator handsWait()
	{
		yield return new WaitForSeconds (2f);
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("wash", false);
		Character [gameplay.count].GetComponent<Person> ().anim.SetBool ("idle", true);
		JoyStick.SetActive (true);
		
	}

	public void watchVideo()
	{
        GetComponent<watchvideo>().watchVideo();
	}
	
	/// <summary>
	/// Saves progress like nextLevel but returns to the main menu, and it leaves failCounter
	/// unchanged.
	/// </summary>
	public void HomeSuccess(){

		if (Level < 10) {
			GetComponent<CLProgress> ().updateLevel ("Quest", Level - 1);
		}

		crazylevel = true;


		Application.LoadLevel("MainMenu");

		if (AppLovin.HasPreloadedInterstitial ()) {
			AppLovin.ShowInterstitial ();
		} else if (admob.Admob.Instance ().isInterstitialReady ()) {
			admob.Admob.Instance ().showInterstitial ();
		}
	}

	public void BusComing()
	{
		StartCoroutine (WaitNew ());
	}

		

	/// <summary>
	/// After 5 s the screen fades. The hide at the 1 s mark falls within the fade's opaque hold, so
	/// child index 5 disappears out of view. The first-time branch then starts the cutscene and
	/// tutorial and sets tutorialSeen.
	/// </summary>
	IEnumerator WaitNew()
	{
		yield return new WaitForSeconds (5);
		ImageFade ();
		yield return new WaitForSeconds(1);
		levels [Level - 1].transform.GetChild (5).transform.gameObject.SetActive (false);
		if (!tutorialSeen) {
			// Start Cutscene and Tutorials
			CutScene ();
			Tutorial();
			cameraAction.SetActive(true);
			MainCamera.SetActive (false);
			tutorialSeen = true;
			
		} else{
			
			MainCamera.SetActive(true);
			cameraAction.SetActive(false);
			StartCoroutine(instructions());
			
		}
		
	}
	

	/// <summary>
	/// Pizza and burger popups share the info overlay; each Ok handler hides the overlay together
	/// with its popup.
	/// </summary>
	public void PizzaOrder()
	{
		info.SetActive (true);
		PizzaPopUp.SetActive (true);
	}

	public void pizzaOk()
	{
		info.SetActive (false);
		PizzaPopUp.SetActive (false);
	}

	public void BurgerOrder()
	{
		info.SetActive (true);

		BurgerPopUp.SetActive (true);
	}
	public void BurgerOk()
	{
		info.SetActive (false);
		BurgerPopUp.SetActive (false);
		PizzaPick.SetActive (false);
	}
	
	public void PickupPizza()
	{
		info.SetActive (true);
		PizzaPick.SetActive (true);
	}

	public void CameraChange()
	{
		new BikeCamera ().ChangeAngle ();
	}

	/// <summary>
	/// CameraOne plays for 3 s, then a fade covers the switch to CameraTwo. Three seconds later a
	/// second fade covers the switch to cameraAction, and the tutorial starts about 8 scaled
	/// seconds after the call.
	/// </summary>
	public void CutScene()
	{
		CameraOne.SetActive (true);

		StartCoroutine (SceneOne ());

	}

	IEnumerator SceneOne()
	{
		yield return new WaitForSeconds (3f);
		ImageFade ();
		StartCoroutine (SceneTwo ());
	}
	IEnumerator SceneTwo()
	{
		yield  return new WaitForSeconds (1f);
		CameraOne.SetActive (false);
		CameraTwo.SetActive (true);
		yield return new WaitForSeconds(3f);
		ImageFade ();
		yield return new WaitForSeconds (1f);
		CameraTwo.SetActive (false);
		cameraAction.SetActive (true);
		Tutorial ();
	}

}
