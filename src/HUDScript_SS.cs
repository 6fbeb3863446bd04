/*
 * Runs the HUD and every menu screen as one MonoBehaviour: Update advances all timers on unscaled
 * real time, and OnGUI draws whichever screen matches the main script's game state and
 * currentMenu. Menus form a numbered state machine: a button sets currentMenu to 19 with a target
 * in nextMenu, Update grows buttonTimer until the old button groups slide off, then swaps to the
 * target and shrinks buttonTimer so the new set slides in. Level progress is stored in PlayerPrefs
 * keys "level"+N (0 locked, 1 new, 2 played, 3 finished, 4 bonus, 5 perfect bonus) and
 * "HighScore"+N, which StartNewGame, LevelFinished and the TallyEndScreen coroutine read and
 * write. Start must run before Update and OnGUI, because it sizes the layout, allocates the
 * floating text and heart arrays, and snaps HUD objects into place.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


public partial class HUDScript_SS: HUDParentScript
{
	/// <summary>
	/// Shown on the About screen by DrawWebsiteAndVersion after rounding to one decimal place.
	/// </summary>
	private float versionNum = 1.0f;
	
	/// <summary>
	/// Width and height of a 3:2 layout box that fits inside the screen. The initializers read
	/// Screen once; Start recomputes both values, and most menu and help layouts scale from them
	/// rather than from Screen directly.
	/// </summary>
	private float screenWidthMod = Screen.width;
	private float screenHeightMod = Screen.height;
	
	/// <summary>
	/// Red text and yellow shadow pair used for button labels. DrawMenuButtonText swaps the two for
	/// the button named in buttonClicked while buttonClickedTimer runs.
	/// </summary>
	private Color button_text_color = new Color(0.95f, 0.15f, 0.15f, 1f);
	private Color button_shadow_color = new Color(0.85f, 0.85f, 0.15f, 1f);
	
	/// <summary>
	/// Holds the label of the last main-menu button pressed. DrawMenuButtonText compares it with
	/// each label, so it must match the drawn text exactly, for example "Play".
	/// </summary>
	private string buttonClicked = string.Empty;
	
	/// <summary>
	/// Screen state codes: 1 intro, 2 main menu, 4 to 7 level select pages, 10 challenges, 12
	/// about, 13 head shop, 15 help, 16 pause, 17 stats, 18 end screen, 19 sliding toward nextMenu,
	/// 20 leaving for a new level, 21 leaving the pause menu, and 0 once play has begun.
	/// </summary>
	private int currentMenu = 1;
	/// <summary>
	/// Target screen for a slide. Update copies it into currentMenu when buttonTimer reaches
	/// buttonTimerMax, then sets it back to 0.
	/// </summary>
	private int nextMenu;
	/// <summary>
	/// Selects the button set DrawButtons draws. It keeps its old value while currentMenu is 19, so
	/// the buttons that slide out are those of the screen just left; it switches only when the
	/// target menu takes over.
	/// </summary>
	private int currentButtonSet;
	
	/// <summary>
	/// Story levels are 1 to 40 and challenge levels 42 to 47. The number also forms the
	/// PlayerPrefs keys "level"+N and "HighScore"+N.
	/// </summary>
	private int currentLevelNum;
	
	/// <summary>
	/// Help page shown by DoHelpScreen. Page 0 is the tap-to-continue overlay on the HUD; pages 1
	/// to 7 are the tutorial pages.
	/// </summary>
	private int helpMenu = 1;
	private int currentScoringType;
	private int currentLevelHighScore;
	
	/// <summary>
	/// Together with helpCalledFromMainMenu, decides where the help screen's Exit button goes: back
	/// into play, to the About screen or to the pause menu.
	/// </summary>
	private bool helpCalledFromMainGame;
	public bool drawDebug = true;
	protected bool drawDebugWindow;
	
	private bool helpCalledFromMainMenu = true;
	private bool statsCalledFromMainMenu = true;
	
	private float lastRealTime;

	/// <summary>
	/// Real seconds since the last Update, clamped to 0.0133..0.1 there. Menu and HUD timers use it
	/// instead of Time.deltaTime, so they keep moving while the game's time scale is low or zero.
	/// </summary>
	private float timeDelta = 1.0f;
	
	/// <summary>
	/// Counts down from introTimerMax to 0 on the intro screen. DrawMenuBackground fades the black
	/// cover and the company logos by it.
	/// </summary>
	private float introTimer;
	private float introTimerMax = 5.0f;
	
	/// <summary>
	/// Accumulates timeDelta and flips thumbsUp once per second, so DrawThumbs alternates its two
	/// textures.
	/// </summary>
	private float thumbTimer;
	private bool thumbsUp = true;
	
	//level end awards
	private bool highScoreAchieved;
	/// <summary>
	/// Set by LevelFinished when an earlier high score exists but was not beaten, so the end screen
	/// shows the old value instead of "New High Score!".
	/// </summary>
	private bool showOldHighScoreAtLevelEnd;
	/// <summary>
	/// Set by LevelFinished when the bonus objective was met; silver also requires no damage.
	/// Silver doubles the bonus score and makes the tally blow up the logo.
	/// </summary>
	private bool bronzeAchieved;
	private bool silverAchieved;
	private bool scoreModifierIncreased;
	
	//player achievements
	private int myLastScore;
	/// <summary>
	/// Filled by ComputeStats from PlayerPrefs and shown on the stats screen.
	/// </summary>
	private int numLevelsFinished;
	private int numBonusesAchieved;
	private int numPerfectBonusesAchieved;
	/// <summary>
	/// Per-round flags. StartNewGame clears them and the public Set... methods set them; they drive
	/// the end-screen awards and the perfect bonus.
	/// </summary>
	private bool playerSuicidedThisRound;
	private bool playerWasDamagedThisRound;
	private bool playerDiedThisRound;
	
	/// <summary>
	/// True once a hero head has absorbed this round's first damage report, so the next report
	/// counts as real damage.
	/// </summary>
	private bool extraHeadLifeUsed;
	
	/// <summary>
	/// fadeTimer moves between 0 and fadeTimerMax in the direction of fadeDir: 1 fades the overlay
	/// in, -1 fades it out. CalculateIntroVars turns it into fadeFraction, the alpha of fadeObj.
	/// </summary>
	private float fadeTimer;
	private int fadeDir = 1;
	private float fadeTimerMax = 0.5f;
	
	/// <summary>
	/// Eased 0..1 alpha for the full-screen fadeObj. SetBgFadeColor copies it into bgFadeColor.a
	/// every frame.
	/// </summary>
	private float fadeFraction = 0.8f;
	private Color bgFadeColor = Color.white;
	
	/// <summary>
	/// Drives every button slide: 0 means the current groups are in place and buttonTimerMax means
	/// they are pushed off screen. Start sets it to the maximum so the first menu slides in.
	/// </summary>
	private float buttonTimer;
	private float buttonTimerMax = 0.75f;
	
	private float buttonFraction = 1f;
	
	/// <summary>
	/// While drawPrincess is on during a transition, princessTimer counts toward princessTimerMax;
	/// past the maximum the flag is cleared.
	/// </summary>
	private float princessTimer;
	private float princessTimerMax = 0.6f;
	
	/// <summary>
	/// Counts down to 0 while unpausing and up to pauseCounterMax while paused or on menus. Update
	/// turns it into pauseFraction and switches the cameras and the game state at either end.
	/// </summary>
	private float pauseCounterMax = 1.5f;
	private float pauseCounter = 1.5f;
	
	/// <summary>
	/// Eased 0..1 form of pauseCounter: 1 when fully paused, 0 when play resumes.
	/// </summary>
	public float pauseFraction = 1f;
	private float colorPulsePercent = 1f;
	private int colorPulseDir = 1;
	
	/// <summary>
	/// Unlock message code set by LevelFinished and read by GetUnlockMessage: 1 extra kamikaze, 2
	/// rage capacity, 3 faster cooling, 4 more pickups, 5 jungle reached, 7 to 11 challenge
	/// unlocks, 12 final boss beaten, 0 none.
	/// </summary>
	private int displayMsg;
	
	/// <summary>
	/// Index of the banner text to draw. Values 0 to 3 pick a line, any other non-negative value
	/// picks a fallback line, and -1 hides the banner.
	/// </summary>
	private int showWinBanner = -1;
	private int showLoseBanner = -1;
	
	private bool drawPrincess;
	private bool showGetMoreGame;
	private bool showQuitMenu;
	
	//new unlock menu
	private bool showNewUnlockMenu;
	
	/// <summary>
	/// Frames left to draw the red damage tint. Update lowers it by one on each call.
	/// </summary>
	private int drawDamageOverlay;
	
	/// <summary>
	/// Seconds the objective strip stays on screen during play. Update counts it down while
	/// unpaused and stops once it passes -20.
	/// </summary>
	private float objectiveDisplayTimer;
	
	private bool drawJumpIcon;
	private bool drawAttackIcon;
	
	/// <summary>
	/// Frame number of the last Update; the per-frame block runs only when Time.frameCount has
	/// changed since then.
	/// </summary>
	private int lastFrameNum;
	
	/// <summary>
	/// loadStarted keeps Start from launching LoadStarterObjects a second time. doneLoading is set
	/// once both additive scenes have loaded.
	/// </summary>
	private bool loadStarted;
	private bool doneLoading;
	
	/// <summary>
	/// Scratch string reused by many draw methods; its value only means something inside the method
	/// that set it.
	/// </summary>
	private string tempLabel = string.Empty;
	
	//****************************** Styles **************************************
	
	public GUIStyle SmallTextStyle;
	public GUIStyle MediumTextStyle;
	public GUIStyle LargeTextStyle;
	public GUIStyle HugeBoinkTextStyle;
	public GUIStyle LargeBoinkTextStyle;
	public GUIStyle RegularButtonTextStyle;
	public GUIStyle ButtonStyle_A;
	public GUIStyle blankStyle;
	//--------------------------------------------------------------------------------
	
	//********************************* Textures *************************************
	
	public Texture companyLogos_tex;
	public Texture new_tex;
	public Texture sam_tex;
	public Texture seriousBomb_tex;
	public Texture seriousBomb_Triple_tex;
	public Texture iphoneThumbUp_tex;
	public Texture iphoneThumbDown_tex;
	public Texture lock_tex;
	
	public Texture musicOn_tex;
	public Texture musicOff_tex;
	public Texture soundOn_tex;
	public Texture soundOff_tex;
	
	public Texture blackSquare_tex;
	
	public Texture tutorial_Pickups_tex;
	public Texture tutorial_RageMeter_tex;
	public Texture tutorial_Hazards_tex;
	
	public Texture openFeint_tex;
	public Texture socialPost_tex;
	public Texture facebook_tex;
	public Texture twitter_tex;
	
	//--------------------------------------------------------------------------------
	
	//******************************** Game Objects *************************************
	
	public GameObject rageMeter;
	public GameObject objectiveMarker;
	
	public GameObject titleContainer;
	public GameObject bombLogo;
	public GameObject bombLogoKamikaze;
	/// <summary>
	/// Whether the kamikaze logo counts as shown. It gates leaving the intro, the intro prompt text
	/// and the press-and-hold logo blast in Update.
	/// </summary>
	private bool titleKamikazeVisible;
	private bool titleLogoAnimationStarted;
	/// <summary>
	/// Tracks whether the player logo is on screen, so TitleLogo_Show and TitleLogo_Hide play their
	/// animations only when the state changes.
	/// </summary>
	private bool menuPlayerLogoVisible = true;

	public GameObject fireworkObj;
	public GameObject fadeObj;

	public GameObject playButtonMarker;
	public GameObject statsButtonMarker;
	public GameObject moreGamesButtonMarker;

	public GameObject pause_and_health_container;
	public GameObject health_icon_animator;
	/// <summary>
	/// Must hold at least maxHealthIcons entries, because Start and UpdateHealthIcons index 0 to 4.
	/// </summary>
	public GameObject[] health_icons;
	private int maxHealthIcons = 5;
	public GameObject explosion_meter;

	public GameObject objectiveObj_animator;
	public GameObject objectiveObj_cactus;
	public GameObject objectiveObj_jungleLog;
	public GameObject objectiveObj_missile;
	public GameObject objectiveObj_bomb;
	public GameObject objectiveObj_puntable;
	public GameObject objectiveObj_sam;

	//--------------------------------------------------------------------------------
	
	//**************************** Floating Text Stuff *****************************
	
	private FloatingScoreInfo[] floatingTextInfos;
	/// <summary>
	/// Slot most recently written in floatingTextInfos. AddFloatingText advances it 0, 1, 2, 0, so
	/// the slot written three texts earlier is the one overwritten.
	/// </summary>
	private int lastFloatingTextPos;
	
	//--------------------------------------------------------------------------------
	
	private Vector2[] princessHearts;
	
	private string systemMessage = string.Empty;
	/// <summary>
	/// Screen y of the system message in GUI pixels. AddSystemMessage uses 75% of the screen
	/// height.
	/// </summary>
	private int systemMessagePosY;
	private float systemMessageTimer;
	
	/// <summary>
	/// Tap counter for the hidden corner buttons on the About screen. Taps on both corners add to
	/// the same count, and pressing Info resets it.
	/// </summary>
	private int numCheatTouches;
	
	/// <summary>
	/// Input shortcuts checked by several button handlers; Update clears all three at the start of
	/// each frame.
	/// </summary>
	private bool attackPressedDown;
	private bool jumpPressedDown;
	private bool pausePressedDown;

	/// <summary>
	/// True when the screen is wider than 600 pixels; selects larger styles and positions for
	/// in-game text.
	/// </summary>
	private bool isLargeScreen;
	
	//************************ OpenFeint ********************************
	
	public OpenFeintFacade openFeint;
	
	private string appName = "Serious Sam: Kamikaze Attack!";
	private string key = "YOUR_OPENFEINT_PRODUCT_KEY";
	private string secret = "YOUR_OPENFEINT_PRODUCT_SECRET";
	private string id = "YOUR_OPENFEINT_APP_ID";
	//----------------------------------
	
	//*************************** TAPJOY ****************************************
	
	private bool canMakePayments;
	
	/// <summary>
	/// Local copy of the Tapjoy balance. The balance callbacks set it, and a successful head pack
	/// unlock reduces it.
	/// </summary>
	private int currentTapPoints;
	
	/// <summary>
	/// Points needed for one head pack; compared with currentTapPoints before a spend is requested.
	/// </summary>
	private int headPackPrice_tapJoyPoints = 25;
	private string tapJoyKey = "YOUR_TAPJOY_SECRET_KEY";
	private string tapJoyProductID = "YOUR_TAPJOY_APP_ID";
	
	public GameObject playerHudSquibs;
	public GameObject marker_head_hudSquibs;
	
	/// <summary>
	/// How long the logo has been held on the menu. It grows while pressed and shrinks while
	/// released; past 0.75 s the logo blows up.
	/// </summary>
	private float hudKamikazeRage;
	
	/// <summary>
	/// Records which pack a pending spend is for. TapjoyItemUnlockSuccessful reads both flags and
	/// then clears them, and the unlock buttons stay hidden while either is set.
	/// </summary>
	private bool enemyHeadPurchaseRequested;
	private bool heroHeadPurchaseRequested;
	
	/// <summary>
	/// 0 while a pack is locked and 1 once it is bought; Start loads both from PlayerPrefs.
	/// </summary>
	private int enemyHeadsUnlocked;
	private int heroHeadsUnlocked;
	
	//------------------------ jungle ---------------------
	
	public Material desertTerrain_Mat;
	public Material jungleTerrain_Mat;
	
	public Material desertBackground_Mat;
	public Material jungleBackground_Mat;
	
	//-----------------------------------------------
	
	private float buttonClickedTimer; // sound for button is delayed to avoid collision using OnGUI

	/// <summary>
	/// Moves back and forth between 0 and 1 at one unit per second, flipping bounceDir at each end.
	/// </summary>
	private float bounceTimer;
	/// <summary>
	/// Pulses between 0.8 and 1.2, rising at 0.33 per second and falling at 1 per second. Labels
	/// scale their color or size by it.
	/// </summary>
	private float buttonPulseTime;
	private float buttonPulseDir = 0.4f;
	

	/// <summary>
	/// The scene starts in the jungle theme. LoadDesertAssets and LoadJungleAssets swap materials
	/// only when this flag changes.
	/// </summary>
	private bool jungleThemeActive = true;

	
	private bool showSocialNetworkButton = true;
	
	/// <summary>
	/// Pixel sizes computed in Start from screenWidthMod.
	/// </summary>
	private Vector2 buttonSize = new Vector2(0f, 0f);
	private Vector2 levelButtonSize = new Vector2(0f, 0f);
	private Vector2 groupSize = new Vector2(0f, 0f);
	
	/// <summary>
	/// Rectangles for the left and right button groups. DrawButtons moves them apart horizontally
	/// by buttonFraction.
	/// </summary>
	private Rect groupPos = new Rect(0f, 0f, 0f, 0f);
	private Rect groupPos_B = new Rect(0f, 0f, 0f, 0f);
	
	/// <summary>
	/// Gap between buttons, 3.125% of the layout width; Start replaces this initial value.
	/// </summary>
	private int spacing = (int)(Screen.width * 0.03125f);
	
	/// <summary>
	/// Shared scratch rectangle written by almost every draw method. A method that calls another
	/// draw helper must set the fields it needs again after that call.
	/// </summary>
	private Rect tempRect = new Rect(0f, 0f, 0f, 0f);
	
	private int bounceDir = 1;
	
	//************************************ New End Screen Stuff ********************************

	private int endScreenTallyCount;
	/// <summary>
	/// Selects the overlay tint in SetBgFadeColor: 0 grey, 1 to 5 colors cycled during fireworks,
	/// and a negative value keeps the last tint.
	/// </summary>
	private int bgFadeTallyCount;
	/// <summary>
	/// Score shown while the tally counts up toward the final score.
	/// </summary>
	private int tempFinalScoreCounter;
	/// <summary>
	/// Set when any key is held on the end screen before stage 10; TallyEndScreen then skips its
	/// waits and sounds.
	/// </summary>
	private bool quickTally;
	
	//*******************************************************************


	public bool AreAnyHeadsUnlocked()
	{
		// True if either head pack has been unlocked.
		if(enemyHeadsUnlocked > 0 || heroHeadsUnlocked > 0)
		{
			return true;
		}
		return false;
	}

	public bool IsOnIntro()
	{
		// Menu 1 is the intro with the logos and the title prompt.
		if(currentMenu == 1)
		{
			return true;
		}
		return false;
	}

	public bool IsTransitioningIntoPause()
	{
		// Menu 16 is the pause button set, which SetGamePaused(true) selects as the pause fades
		// in.
		if(currentMenu == 16)
		{
			return true;
		}
		return false;
	}

	public bool IsOnHeadsScreen()
	{
		// Menu 13 is the head shop screen.
		if(currentMenu == 13)
		{
			return true;
		}
		return false;
	}

	public bool IsOnEndScreen()
	{
		// Also true while a slide is heading for the end screen, before currentMenu reaches 18.
		if(currentMenu == 18 || nextMenu == 18)
		{
			return true;
		} 
		return false;
	}

	//--------------------------

	public bool IsMenuInTransition()
	{
		// Menus 19 to 21 always count as transitions. Otherwise the groups count as moving while
		// buttonTimer is between 0.1 and 0.74 s. Every button handler checks this, so a click
		// during a slide does nothing.
		if(currentMenu == 19 || currentMenu == 20 || currentMenu == 21)
		{
			return true;
		}
		else if(buttonTimer > 0.1f && buttonTimer < buttonTimerMax - 0.01f)
		{
			return true;
		}
		return false;
	}
	
	
	
	public bool IsFlurryActive()
	{
		return false;
	}

	public bool GetAreButtonsActive()
	{
		return true;
	}
	
	public bool IsHelpMenuActive()
	{
		if(currentMenu == 15)
		{
			return true;
		} 
		return false;
	}
	
	public bool IsChallengeLevelActive()
	{
		// The six challenge levels, 42 to 47; story levels are 1 to 40.
		if(currentLevelNum == 42 || currentLevelNum == 44 || currentLevelNum == 43 || currentLevelNum == 46 || currentLevelNum == 45 || currentLevelNum == 47)
		{
			return true;
		}
		return false;
	}
	
	public bool IsDebugMode()
	{
		return false;
	}
	
	public bool IsMobileDeviceActive()
	{
		return true;
	}
	
	public float GetTimeDelta()
	{
		return timeDelta;
	}
	
	public int GetCurrentLevelNum()
	{
		return currentLevelNum;
	}
	
	public int GetCurrentScoringType()
	{
		return currentScoringType;
	}

	public int GetNumBonusesAchieved()
	{
		return numBonusesAchieved;
	}

	public int GetNumPerfectBonusesAchieved()
	{
		return numPerfectBonusesAchieved;
	}
	
	void OnApplicationQuit()
	{
	}

	void OnApplicationFocus( bool focus )
	{
		// Losing focus during play (state 1) opens the pause menu. In any other state the Tapjoy
		// balance is requested again instead.
		if(!focus)
		{
			if(BaseObjectScript.mainScript.gameState == 1)
			{
				SetGamePaused(true);
			}
			else
			{
				TapjoyAndroid.getTapPoints();
			}
		}
	}

	public bool IsAndroidActive()
	{
		return true;	
	}
	
	public bool IsIphoneActive()
	{
		return false;
	}

	//******************************************************
	
	public bool IsOpenFeintEnabled()
	{
		return openFeint.isInitialized();
	}
	
	public void StartOpenFeint()
	{

		// Creates the facade on first use. It then initializes it once with the app name, key,
		// secret and id, and registers the handler for social post results.
		if( openFeint == null )
		{
			openFeint = new OpenFeintFacade();
		}

		if( openFeint != null && !openFeint.isInitialized() && (appName != null && key != null && secret != null && id != null) )  
		{
			openFeint.Init( appName, key, secret, id, DeviceOrientation.Unknown );
			OpenFeint.SetNotificationHandler(OpenFeintNotificationEventHandler);
			Debug.Log("openFeint Initialized: " + openFeint.isInitialized() );
		}
		else
		{
			// Also reached when OpenFeint is already initialized, so a second call logs this error
			// and changes nothing.
			Debug.LogError("Could Not Initialize OpenFeint: openFeint.isInitialized()");
		}
	}
	
	//-------------------------------------------------------
	
	protected override void Start()
	{
		base.Start();

		// Screens wider than 600 pixels use the large-text paths.
		if(Screen.width > 600)
		{
			isLargeScreen = true;
		}

		// Fits a 3:2 box. For example, 1280x720 is wider than 720*1.5 = 1080, so the box is
		// 1080x720; 800x600 is not wider than 900, so the box is 800x533.6.
		if(Screen.width > Screen.height * 1.5f)
		{
			screenWidthMod = Screen.height * 1.5f;
			screenHeightMod = Screen.height;
		}
		else
		{
			screenWidthMod = Screen.width;
			screenHeightMod = Screen.width * 0.667f;
		}

		Debug.Log ("screenWidthMod: " + screenWidthMod + ",  screenHeightMod: " +  screenHeightMod);

		// On layouts wider than 600 the small, medium and regular button styles take the large
		// fonts.
		if(screenWidthMod > 600f)
		{
			SmallTextStyle.font = LargeTextStyle.font;
			MediumTextStyle.font = LargeTextStyle.font;
			SmallTextStyle.font = LargeTextStyle.font;
			RegularButtonTextStyle.font = LargeBoinkTextStyle.font;
		} 
		
		// Converts the screen's top-left corner to world space through the HUD camera and moves
		// the pause and health container's x there, keeping its y and z.
		Vector3 tempVec = pause_and_health_container.transform.position;// snap this puppy to the left side of the screen
		Vector3 tempVec2 = new Vector3(0f, Screen.height, pause_and_health_container.transform.position.z);
		Vector3 worldVec = BaseObjectScript.theCameraScript.hudCamGameObj.camera.ScreenToWorldPoint(tempVec2);		
		tempVec.x = worldVec.x;
		pause_and_health_container.transform.position = tempVec;
		



		int counter = 0;
		
		//----------------- floating score -----------------
		floatingTextInfos = new FloatingScoreInfo[3];
		// Three floating score slots, which AddFloatingText reuses in turn.
		counter = 0;
		for(; counter < 3; counter++)
		{
			floatingTextInfos[counter].Init();
		}
		
		counter = 0;
		// Health icons start hidden; UpdateHealthIcons shows them once health is known.
		for(; counter < maxHealthIcons; counter++)
		{
			health_icons[counter].renderer.enabled = false;
		} 
		
		// Hearts start on a diagonal: heart i sits at (0.25*i*width, 0.4*i*height), so heart 0 is
		// at the top-left corner.
		princessHearts = new Vector2[4];
		counter = 0;
		for(; counter < 4; counter++)
		{
			princessHearts[counter].x = (Screen.width * 0.25f) * counter;
			princessHearts[counter].y = (Screen.height * 0.4f) * counter;
		}
		
		// The fade overlay starts visible, matching fadeTimer starting at its maximum below.
		fadeObj.renderer.enabled = true;

		
		//-------------- phone orientation ---------------
		
		iPhoneKeyboard.autorotateToPortrait = false;
		// Keyboard autorotation is off in all four directions; Update sets the screen orientation
		// by hand.
		iPhoneKeyboard.autorotateToPortraitUpsideDown = false;
		iPhoneKeyboard.autorotateToLandscapeLeft = false;
		iPhoneKeyboard.autorotateToLandscapeRight = false;
		
		//-------------------------------------------------
		

		//-------------- first levels unlocked ---------------
		if(PlayerPrefs.GetInt("level" + 1) == 0)
		{
			// With no saved key GetInt returns 0, so on a fresh install the first story level and
			// the points challenge (42) get status 2: playable and without the new badge.
			PlayerPrefs.SetInt("level" + 1, 2);
		}
		
		if(PlayerPrefs.GetInt("level" + 42) == 0)
		{
			PlayerPrefs.SetInt("level" + 42, 2);
		}
		//-------------------------------------------
		
		enemyHeadsUnlocked = PlayerPrefs.GetInt("enemyHeadsUnlocked");
		heroHeadsUnlocked = PlayerPrefs.GetInt("heroHeadsUnlocked");
		
		// Seeds the real-time clock, so the first Update measures from here.
		timeDelta = Time.deltaTime;
		lastRealTime = Time.realtimeSinceStartup;
		
		// All three timers start full: the intro counts down from 5 s, the overlay starts opaque
		// and the button groups start off screen.
		introTimer = introTimerMax;
		fadeTimer = fadeTimerMax;
		buttonTimer = buttonTimerMax;
		
		
		// Caps rendering at 60 frames per second.
		Application.targetFrameRate = 60;
		
		
		// Example for a 960-wide layout box: spacing 30, buttons 240x155.52, level buttons
		// 139.2x96.
		spacing = (int)(screenWidthMod * 0.03125f);
		
		
		buttonSize.x = screenWidthMod * 0.25f;
		buttonSize.y = screenWidthMod * 0.162f;
		
		levelButtonSize.x = screenWidthMod * 0.145f;
		levelButtonSize.y = screenWidthMod * 0.1f;
		
		groupSize = new Vector2(Screen.width, Screen.height);
		
		
		// Starts the squib animation in its hidden pose.
		playerHudSquibs.animation.Play("kamikaze_squibber_hidden");
		
		
		// OpenFeint and Tapjoy are started before the extra scenes load.
		StartOpenFeint();

		
		TapjoyAndroid.init(tapJoyProductID, tapJoyKey);
		

		
		// Additive loading runs as a coroutine, so Start returns before the scenes have loaded.
		if(!loadStarted)
		{
			StartCoroutine(LoadStarterObjects());
		} 
	}
	
	protected override void Update()
	{
		base.Update();

		// Uses real time rather than Time.deltaTime. A 0.5 s stall gives 0.1, and at 120 fps
		// 0.0083 is raised to 0.0133, so timers neither jump nor crawl.
		timeDelta = Time.realtimeSinceStartup - lastRealTime;
		if(timeDelta > 0.1f)// for video playback pauses and when the game is just starting
		{
			timeDelta = 0.1f;
		}
		else if(timeDelta < 0.0133f)
		{
			timeDelta = 0.0133f;
		}
		lastRealTime = Time.realtimeSinceStartup;
		
		
		// The main script's time scale and music pitch are refreshed from here every frame.
		BaseObjectScript.mainScript.SetTimeScale();
		BaseObjectScript.mainScript.SetMusicPitch();
		
		
		// While this is positive, DrawMenuButtonText draws the clicked label in its pressed
		// colors.
		if(buttonClickedTimer > 0f)
		{
			buttonClickedTimer -= timeDelta;
		}
		
		// Rising from 0.8 to 1.2 at 0.33 per second takes about 1.2 s, and falling back at 1 per
		// second takes 0.4 s. The first frame starts at 0, below 0.8, so the value snaps to 0.8.
		buttonPulseTime += timeDelta * buttonPulseDir;
		if(buttonPulseTime > 1.2f)
		{
			buttonPulseTime = 1.2f;
			buttonPulseDir = -1f;
		}
		else if(buttonPulseTime < 0.8f)
		{
			buttonPulseTime = 0.8f;
			buttonPulseDir = 0.33f;

		}
		

		// Subtracting 1 instead of zeroing keeps any overshoot, so the flips stay one second apart
		// on average.
		thumbTimer += timeDelta;
		if(thumbTimer > 1f)
		{
			thumbsUp = !thumbsUp;
			thumbTimer--;
		}
		
		//---------------- rotation stuff -------------------
		
		if((int)Screen.orientation != (int)Input.deviceOrientation)
		{
			// The cast compares the two enums by integer value. Only landscape left and right are
			// applied, to both the screen and the OpenFeint dashboard; portrait or flat readings
			// leave the orientation as it is.
			if ( Input.deviceOrientation == DeviceOrientation.LandscapeLeft) 
			{
				Screen.orientation = ScreenOrientation.LandscapeLeft;
				OpenFeint.SetDashboardOrientation(DeviceOrientation.LandscapeLeft);
			} 
			else if (Input.deviceOrientation == DeviceOrientation.LandscapeRight)
			{
				Screen.orientation = ScreenOrientation.LandscapeRight;
				OpenFeint.SetDashboardOrientation(DeviceOrientation.LandscapeRight);
			}
			
		}
		
		//-----------------------------------------------------
		
		attackPressedDown = false;
		// These shortcut flags last only for the OnGUI passes of this frame.
		pausePressedDown = false;
		jumpPressedDown = false;
		
		//---------------new score thingys
		if(currentMenu == 18 && endScreenTallyCount <= 9)
		{
			// Holding any key during the tally, up to stage 9, switches it to quick mode.
			if(Input.anyKey)
			{
				quickTally = true;
			}
		}
		//-------------------
		
		
		if(Application.platform == RuntimePlatform.Android)
		{
			
			// On Android the Home, Menu or Escape key opens the quit menu. This happens only on
			// menus (state 0) or while paused (state 6), and not on the intro.
			if(Input.GetKeyDown(KeyCode.Home) || Input.GetKeyDown(KeyCode.Menu)) {
				
				if(currentMenu != 1)
				if(BaseObjectScript.mainScript.gameState == 0 || BaseObjectScript.mainScript.gameState == 6)
				{
					OpenQuitMenu();
				}
			}
			else if(Input.GetKeyDown(KeyCode.Escape))
			{
				if(currentMenu != 1)
				if(BaseObjectScript.mainScript.gameState == 0 || BaseObjectScript.mainScript.gameState == 6)
				{
					OpenQuitMenu();
				}
			} 
			
		}
		
		//------------- object scripts Update() calls this whenever creating new stuff, do it here instead ------
		if(lastFrameNum != Time.frameCount )
		{
			
			// The intro and fade timers advance first, so this frame's fadeFraction is ready for
			// the clamp and the color below.
			IncrementIntroVars();
			CalculateIntroVars();
			
			if(currentMenu == 1)
			{
				// Every branch clamps fadeFraction to 0..1.
				fadeFraction = Mathf.Clamp(fadeFraction, 0, 1);
			}
			else if(currentMenu == 15)
			{
				fadeFraction = Mathf.Clamp(fadeFraction, 0, 1);
			}
			else
			{
				fadeFraction = Mathf.Clamp(fadeFraction, 0, 1);
			}
			
			
			
			// Unpausing (state 7) or starting a level (menu 20) drains pauseCounter; at 0 the game
			// moves to state 1 and the cameras come back. SetGamePaused(false) sets the counter to
			// 0 first, so that switch happens on the next frame.
			if(BaseObjectScript.mainScript.gameState == 7 || currentMenu == 20)//6 == pausing, 7 == unpausing
			{
				pauseCounter -= timeDelta;
				if(pauseCounter < 0)
				{
					pauseCounter = 0;
					BaseObjectScript.mainScript.GoToState(1);
					BaseObjectScript.theCameraScript.SetCamerasEnabled(true);
				}
			}
			else if(BaseObjectScript.mainScript.gameState == 6 || BaseObjectScript.mainScript.gameState == 0)
			{
				// While paused or on menus, the counter refills to its maximum over 1.5 s, and the
				// cameras are turned off when it gets there.
				if(pauseCounter < pauseCounterMax)
				{
					pauseCounter += timeDelta;
					if(pauseCounter > pauseCounterMax)
					{
						pauseCounter = pauseCounterMax;
						BaseObjectScript.theCameraScript.SetCamerasEnabled(false);
					}
				}
			}
			
			// pauseFraction = 1 - sin((1 - c/max)*pi/2). For example, c = 1.5 gives 1, c = 0 gives
			// 0, and c = 0.75 gives 1 - sin(pi/4), about 0.29.
			float tempFadeDelta = pauseCounter / pauseCounterMax;
			pauseFraction = 1f - Mathf.Lerp(0, 1, Mathf.Sin(((1f - tempFadeDelta) * Mathf.PI) * 0.5f));
			
			
			
			// Menus 0 and 19 push the current groups out, and menus 20 and 21 do the same before
			// play. Settled menus pull their groups back in.
			switch(currentMenu)
			{
			// When the slide completes, the target menu becomes current, its buttons take over and
			// nextMenu returns to 0. With currentMenu 0 this just holds the groups off screen.
			case 0://fading in
			case 19:
				buttonTimer += timeDelta;
				if(buttonTimer >= buttonTimerMax)
				{
					currentMenu = nextMenu;
					currentButtonSet = currentMenu;
					nextMenu = 0;
					
				}
				else if(drawPrincess)
				{
					// The transition cases reset a negative princessTimer to 0 before counting.
					if(princessTimer < 0f)
					{
						princessTimer = 0f;
					}
					
					princessTimer += timeDelta;
					if(princessTimer > princessTimerMax)
					{
						// A slide toward the end screen keeps drawPrincess and showGetMoreGame
						// set; any other target clears them after princessTimerMax.
						if(nextMenu == 18)
						{
						}
						else
						{
							drawPrincess = false;
							showGetMoreGame = false;
							
						}
					}
				}
				break;
			// When buttonTimer reaches its maximum, menu 20 (a new level) moves the game to state
			// 2, fades the overlay out and clears the princess flags. Menus 20 and 21 then both
			// end in menu 0.
			case 20:
			case 21://fading out
				buttonTimer += timeDelta;
				if(buttonTimer >= buttonTimerMax)
				{
					if(currentMenu == 20)
					{
						BaseObjectScript.mainScript.GoToState(2);
						FadeInBG();
						drawPrincess = false;
						showGetMoreGame = false;
					}
					
					currentMenu = 0;
					nextMenu = 0;
					currentButtonSet = 0;
					
				}
				
				// In these cases the princess timer runs at double speed.
				if(drawPrincess)
				{
					
					if(princessTimer < 0f)
					{
						princessTimer = 0f;
					}
					
					princessTimer += timeDelta * 2f;
					if(princessTimer > princessTimerMax)
					{
						drawPrincess = false;
						showGetMoreGame = false;
					}
					
				}
				
				break;
				
			// A settled menu keeps the overlay fading in and slides its buttons on screen by
			// lowering buttonTimer toward 0.
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 10:
			case 11:
			case 12:
			case 13:
			case 14:
			case 16:
			case 17:
			case 18:
				FadeOutBG();
				buttonTimer -= timeDelta;
				
				// The end screen parks princessTimer at -3.
				if(currentMenu == 18)
				{
					princessTimer = -3;
				}
				break;
			}
			
			bounceTimer += bounceDir * timeDelta;
			if(bounceTimer > 1f)
			{
				bounceTimer = 1f;
				bounceDir = -1;
			}
			else if(bounceTimer < 0f)
			{
				bounceTimer = 0f;
				bounceDir = 1;
			}
			
			
			// buttonFraction uses the same easing as pauseFraction: 1 when buttonTimer is full
			// (groups off screen) and 0 when it is 0. For example, buttonTimer 0.375 of 0.75 gives
			// about 0.29.
			buttonTimer = Mathf.Clamp(buttonTimer, 0f, buttonTimerMax);
			tempFadeDelta = buttonTimer / buttonTimerMax;
			buttonFraction = 1f - Mathf.Lerp(0, 1, Mathf.Sin(((1f - tempFadeDelta) * Mathf.PI) * 0.5f));

			
			
			// The objective timer stops falling once it passes -20.
			if(!BaseObjectScript.mainScript.IsGamePaused() && objectiveDisplayTimer > -20f)
			{
				objectiveDisplayTimer -= timeDelta;
			}
			
			// Recomputes the overlay color from this frame's fadeFraction. The overlay object is
			// deactivated while it is fully transparent.
			SetBgFadeColor();
			if(fadeFraction > 0)
			{
				if(fadeObj.active == false)
				{
					fadeObj.active = true;
				}
				
				fadeObj.renderer.material.SetColor("_Color", bgFadeColor);
			}
			else
			{
				if(fadeObj.active == true)
				{
					fadeObj.active = false;
				}
				
			}

			// Swings between 0.2 and 1 at 2 units per second; the quit and unlock screens clamp it
			// into their own ranges.
			colorPulsePercent += colorPulseDir * timeDelta * 2f;
			if(colorPulsePercent > 1f)
			{
				colorPulsePercent = 1f;
				colorPulseDir = -1;
			}
			else if(colorPulsePercent < 0.2f)
			{
				colorPulsePercent = 0.2f;
				colorPulseDir = 1;
			}

			// Three hearts drift left and down at 70 px/s and wrap around the screen edges; the
			// fourth heart is not moved here.
			if(drawPrincess)
			{
				int counter = 0;
				for(; counter < 3; counter++)//don't draw the big heart at first
				{
					princessHearts[counter].x -= timeDelta * 70;
					princessHearts[counter].y += timeDelta * 70;
					if(princessHearts[counter].x < -50)
					{
						princessHearts[counter].x += Screen.width + 50;
					}
					if(princessHearts[counter].y > Screen.height)
					{
						princessHearts[counter].y -= Screen.height + 50;
					}
				}
				
			}
			
			
			float tempFloat;
			int counter2 = 0;
			// Floating score alpha = lifetime/lifetimeMax*2, capped at 0.8. With lifetimeMax 1 the
			// text holds alpha 0.8 until lifetime falls to 0.4, then fades to 0 while rising 100
			// px/s.
			for(; counter2 < 3; counter2++)
			{
				if(floatingTextInfos[counter2].lifetime > 0f)
				{
					tempFloat = floatingTextInfos[counter2].lifetime / floatingTextInfos[counter2].lifetimeMax * 2f;
					tempFloat = Mathf.Clamp(tempFloat, 0f, 0.8f);
					
					floatingTextInfos[counter2].lifetime -= timeDelta;
					floatingTextInfos[counter2].pos.y -= timeDelta * 100;
					
					
					if(floatingTextInfos[counter2].useAltColor)
					{
						floatingTextInfos[counter2].myColor = new Color(0.05f, 0.95f, 0.5f, tempFloat);
					}
					else
					{
						floatingTextInfos[counter2].myColor = new Color(1f, 0.25f, 0.35f, tempFloat);
					}
					
					floatingTextInfos[counter2].myShadowColor = new Color(0.1f, 0.1f, 0.1f, tempFloat * 0.6f);
					
					// Once lifetime drops below 0 the slot's text is cleared, and the slot is no
					// longer updated or drawn.
					if(floatingTextInfos[counter2].lifetime < 0f)
					{
						floatingTextInfos[counter2].theText = string.Empty;
					}
					
				}
				
				
			}
			
			// The timer stops changing after its first negative value, and DrawSystemMessage skips
			// the message from then on.
			if(systemMessageTimer > 0f)
			{
				systemMessageTimer -= timeDelta;
			}

			
		}
		
		
		// Lowered once per Update call, so the tint lasts about ten frames.
		if(drawDamageOverlay > 0)
		{
			drawDamageOverlay--;
		}
		
		
		// On menus past the intro, pressing the kamikaze logo (the collider named "bombBack", hit
		// through the title camera) builds up hudKamikazeRage. The press is ignored while the
		// logo's show animation plays or the logo is not shown.
		if(BaseObjectScript.mainScript.gameState == 0 && currentMenu != 1)
		{
			bool isMouseEnabled = true;
			
			bool mouseDown = false;
			
			Ray theRay;
			RaycastHit theHit = new RaycastHit();
			
			if((Input.GetMouseButton(0) && (BaseObjectScript.theCameraScript != null)))
			{
				theRay = BaseObjectScript.theCameraScript.titleCamGameObj.camera.ScreenPointToRay(Input.mousePosition);
				
				if(isMouseEnabled && Physics.Raycast(theRay, out theHit))
				{
					if (theHit.transform && theHit.transform.name == "bombBack" && theHit.collider && theHit.collider.gameObject && titleKamikazeVisible && !bombLogoKamikaze.animation.IsPlaying("kamikaze_logo_show")) 
					{
						mouseDown = true;
						
						// Uses Time.deltaTime here, not timeDelta. A hold of about 0.75 s of game
						// time blows up the logo and zeroes the rage.
						hudKamikazeRage += Time.deltaTime;
						if(hudKamikazeRage > 0.75f)
						{
							BlowUpKamikazeLogo();
						}
						else
						{
							bombLogoKamikaze.animation.CrossFade("kamikaze_attack", 0.3f);
							BaseObjectScript.thePlayerScript.SetAttackSoundEnabled(true);
						}
					}
				}
				
			} 
			
			// While the logo is not being pressed, the rage drains, the idle animation returns and
			// the attack sound is switched off, every frame.
			if(!mouseDown)
			{
				if(titleKamikazeVisible && !bombLogoKamikaze.animation.IsPlaying("kamikaze_logo_show"))
				{
					if(hudKamikazeRage > 0f)
					{
						hudKamikazeRage -= Time.deltaTime;
					}
					bombLogoKamikaze.animation.CrossFade("kamikaze_idle_flex", 0.3f);
				}
				BaseObjectScript.thePlayerScript.SetAttackSoundEnabled(false);
			}
			
		} 
		
		
		// Recorded last, so the per-frame block above is skipped if Update runs again within this
		// frame.
		lastFrameNum = Time.frameCount;
		
		
	}//end Update()
	
	
	/// <summary>
	/// Detaches a copy of the worn head and restarts the logo's show animation. It then plays one
	/// of three explosion animations at random plus a rotation blend, and counts the blast as
	/// damage taken.
	/// </summary>
	private void BlowUpKamikazeLogo()
	{
		hudKamikazeRage = 0;
		
		BaseObjectScript.theHeadsScript.CloneAndDetachHead();
		
		bombLogoKamikaze.animation.Play("kamikaze_logo_show");
		
		playerHudSquibs.animation.Stop();// so the animations aren't stacked
		BaseObjectScript.theHeadsScript.ResetHead();// kill head. sets the head type to 0
		
		// Random value bands: below 0.33 plays the first explode clip, below 0.66 the second, and
		// otherwise the third.
		float tempFloat = UnityEngine.Random.value;
		
		if(tempFloat < 0.33f)
		{
			playerHudSquibs.animation.Blend("kamikaze_squibber_explode_slow", 1f, 0f);
		}
		else if(tempFloat < 0.66f)
		{
			playerHudSquibs.animation.Blend("kamikaze_squibber_explode_slowB", 1f, 0f);
		}
		else
		{
			playerHudSquibs.animation.Blend("kamikaze_squibber_explode_slowC", 1f, 0f);
		}
		// Blended on top of the chosen explosion at weight 1 over 0 s.
		playerHudSquibs.animation.Blend("kamikaze_squibber_explode_rotation_only", 1f, 0f);
		
		BaseObjectScript.thePlayerScript.SetAttackSoundEnabled(false);
		
		BaseObjectScript.mainScript.PlayThisSound(8, true);
		
		// Adds the blast to the player's damage total, which the stats screen shows as kamikazes
		// splattered.
		BaseObjectScript.thePlayerScript.IncrementTotalDamageTaken();
		LogFlurryEvent(6, 0, 0f);
	}
	
	
	/// <summary>
	/// Builds bgFadeColor for the overlay: grey on the intro, otherwise a tint chosen by
	/// bgFadeTallyCount, with alpha fadeFraction in every case.
	/// </summary>
	private void SetBgFadeColor()
	{
		
		if(currentMenu == 1)
		{
			bgFadeColor = new Color(0.5f, 0.5f, 0.5f, fadeFraction);
		}
		else
		{
			// Values above 5 wrap to 1, so fireworks cycle through tints 1 to 5 without returning
			// to the score grey.
			if(bgFadeTallyCount > 5)
			{
				bgFadeTallyCount = 1;
			}
			switch(bgFadeTallyCount)
			{
				case 0://background behind score text
					bgFadeColor = new Color(0.35f, 0.35f, 0.35f, fadeFraction);
					break;
				case 1:
					bgFadeColor = new Color(0.95f, 0.5f, 0.5f, fadeFraction);
					break;
				case 2:
					bgFadeColor = new Color(0.5f, 0.95f, 0.5f, fadeFraction);
					break;
				case 3:
					bgFadeColor = new Color(0.5f, 0.5f, 0.95f, fadeFraction);
					break;
				case 4:
					bgFadeColor = new Color(0.95f, 0.95f, 0.4f, fadeFraction);
					break;
				case 5:
					bgFadeColor = new Color(0.2f, 0.95f, 0.95f, fadeFraction);
					break;
				default:
					// The last tint was already pulled toward grey, so only its opacity follows.
					bgFadeColor.a = fadeFraction;
					return;
			}
			
			// Each channel becomes 0.9*c + 0.035, pulling it toward grey: 0.95 becomes 0.89 and
			// 0.5 becomes 0.485. The cases start from fixed colors, so repeated calls do not
			// compound.
			bgFadeColor.r = ((bgFadeColor.r * 9f) + 0.35f) * 0.1f;
			bgFadeColor.g = ((bgFadeColor.g * 9f) + 0.35f) * 0.1f;
			bgFadeColor.b = ((bgFadeColor.b * 9f) + 0.35f) * 0.1f;
			
			bgFadeColor.a = fadeFraction;
			
		}
	}

	//---------------------------------------------------------
	
	private void OpenQuitMenu()
	{
		showQuitMenu = true;
	}
	
	private void CloseQuitMenu()
	{
		showQuitMenu = false;
	}
	
	//---------------------------------------------------------
	
	private void QuitApplication()
	{
		Application.Quit();
	}
	
	//---------------------------------------------------------
	
	private void UnlockNextLevelCheat()
	{
		// Finds the first locked level from 1 to 47, marks the level before it finished (3) and
		// this one new (1), then stops. If level 1 is the locked one, the key "level0" is written.
		int counter = 1;
		for (; counter < 48; counter++) 
		{
			if(PlayerPrefs.GetInt("level" + (counter)) == 0)
			{
				PlayerPrefs.SetInt("level" + (counter - 1), 3);
				PlayerPrefs.SetInt("level" + (counter), 1);
				BaseObjectScript.mainScript.PlayThisSound(4, true);
				return;
			}
		}
	}
	//---------------------
	
	private void UnlockLevelsCheat(bool giveBonus)
	{
		// Raises every level from 1 to 47 to status 3, or to 5 with giveBonus; a level already
		// above that is left alone.
		int bonusLevel = 3;
		if(giveBonus)
		{
			bonusLevel = 5;
		}
		int counter = 1;
		for (; counter < 48; counter++) 
		{
			if(PlayerPrefs.GetInt("level" + (counter)) < bonusLevel)
			{
				PlayerPrefs.SetInt("level" + (counter), bonusLevel);
			}
		}
		
		BaseObjectScript.mainScript.PlayThisSound(4, true);
		
		AddSystemMessage("Cheat Activated: Levels Unlocked");
	}
	//--------------------
	
	private void LockLevelsCheat(bool doFullDelete)
	{
		// doFullDelete wipes every PlayerPrefs key, including high scores and head packs.
		// Otherwise only the statuses of levels 1 to 47 return to 0.
		BaseObjectScript.mainScript.PlayThisSound(10, true);
		
		if(doFullDelete)
		{
			PlayerPrefs.DeleteAll();
		}
		else
		{
			int counter = 1;
			for (; counter < 48; counter ++) {
				PlayerPrefs.SetInt("level" + (counter), 0);
				
			}
		}
		
		// As in Start, levels 1 and 42 are reopened at status 2, so something stays playable.
		if(PlayerPrefs.GetInt("level" + 1) == 0)
		{
			PlayerPrefs.SetInt("level" + 1, 2);
		}
		
		if(PlayerPrefs.GetInt("level" + 42) == 0)
		{
			PlayerPrefs.SetInt("level" + 42, 2);
		}
		
		AddSystemMessage("Cheat Activated: Levels Locked");
	}
	
	//----------------------------------------------------------------
	
	private void IncrementIntroVars()
	{
		// The intro timer only advances on the intro (menu 1). Holding any key doubles its speed.
		// Below 1 s it starts the logo animation once, and at 0 the kamikaze shows.
		if(currentMenu == 20)
		{
			//only decrement the fadeTimer in this case
		}
		else
		{
			// Only menu 1 moves introTimer; every other menu just gets the clamp below.
			if(currentMenu != 2 && currentMenu != 15)
			{
				if(currentMenu == 1)
				{
					
					float tempFloat = timeDelta;
					
					if(Input.anyKey)
					{
						tempFloat *= 2f;
					}
					
					
					introTimer -= tempFloat;
					
					
					if(titleLogoAnimationStarted == false)
					{
						if(introTimer < 1f)
						{
							TitleLogo_DoIntro();
						}
					}
					else if(introTimer <= 0f)
					{
						// The logo animation has played out, so the kamikaze shows.
						SetTitleVisible(true);
					}
					

				}
			}
		}
		
		// Keeps introTimer within 0..5 whatever happened above.
		introTimer = Mathf.Clamp(introTimer, 0f, introTimerMax);
	}
	
	private void CalculateIntroVars()
	{
		// Below time scale 0.2 the fade advances a fixed 0.033 s per call instead of timeDelta.
		if(Time.timeScale < 0.2f)
		{
			fadeTimer += fadeDir * 0.033f;
		}
		else
		{
			fadeTimer += fadeDir * timeDelta;
		}
		fadeTimer = Mathf.Clamp(fadeTimer, 0f, fadeTimerMax);
		float tempFadeDelta = fadeTimer / fadeTimerMax;
		// Same easing as pauseFraction. A fadeTimer of 0.25 out of 0.5 gives 1 - sin(pi/4), about
		// 0.29; full gives 1 and empty gives 0.
		fadeFraction = 1f - Mathf.Lerp(0, 1, Mathf.Sin(((1f - tempFadeDelta) * Mathf.PI) * 0.5f));
		
	}
	
	
	//-------------------------------------------------------
	
	private void OnGUI()
	{
		// Dispatches on the main script's game state: 0 menus, 1 play HUD, 6 and 7 pause screens.
		// When currentMenu is 15, help replaces both the menu and the pause screen. States 3 and 4
		// draw nothing here.
		switch(BaseObjectScript.mainScript.gameState)
		{
			case 0:// on menus
				if(currentMenu == 15)
				{
					DoHelpScreen();
				}
				else
				{
					DoMainMenu();
				}
				break;
			case 1:// in game
				DoMainGame();
				break;
			case 3:
			break;
			case 4:
				break;
			case 6:
			case 7:
					if(currentMenu == 15)
					{
						DoHelpScreen();
						
					}
					else
					{
						DoPausedScreen();
					}
				break;
			default:
				break;
		}
		
		
		// Drawn after every state, so system messages appear over any screen.
		DrawSystemMessage();
		
		DrawDebug();
	}//end OnGUI()
	
	
	private void DrawSystemMessage()
	{
		// At exactly 0 the message is still drawn, with alpha 0; from its first negative value on
		// it is skipped.
		if(systemMessageTimer < 0f)
		{
			return;
		}
		
		float tempFade;
		tempFade = Mathf.Clamp(systemMessageTimer, 0f, 1f);
		
		// Two dark bands sized from the text height make a soft border. The text is then drawn
		// black, and again in cyan one pixel up and left. The alpha fades over the timer's last
		// second.
		Vector2 tempVec = MediumTextStyle.CalcSize(new GUIContent(systemMessage));
		
		tempRect.width = Screen.width;
		tempRect.height = tempVec.y * 1.12f;
		tempRect.x = 0f;
		tempRect.y = systemMessagePosY - (tempVec.y * 0.06f);
		GUI.color = new Color(0.05f, 0.05f, 0.05f, tempFade * 0.35f);
		GUI.DrawTexture(tempRect, blackSquare_tex);
		
		tempRect.height = tempVec.y * 1.08f;
		tempRect.y = systemMessagePosY - (tempVec.y * 0.04f);
		GUI.color = new Color(0.05f, 0.05f, 0.05f, tempFade * 0.7f);
		GUI.DrawTexture(tempRect, blackSquare_tex);
		
		tempRect.width = Screen.width;
		tempRect.height = tempVec.y;
		tempRect.x = 10f;
		tempRect.y = systemMessagePosY;
		GUI.color = new Color(0f, 0f, 0f, tempFade);
		GUI.Label(tempRect, systemMessage, MediumTextStyle);
		
		tempRect.x--;
		tempRect.y--;
		GUI.color = new Color(0.3f, 1f, 1f, tempFade);
		GUI.Label(tempRect, systemMessage, MediumTextStyle);
		
		GUI.color = Color.white;
	}
	
	
	/// <summary>
	/// FadeInBG makes the fade run down, clearing the overlay so the scene shows; FadeOutBG runs it
	/// up to cover the scene.
	/// </summary>
	private void FadeInBG()
	{
		fadeDir = -1;
	}
	
	private void FadeOutBG()
	{
		fadeDir = 1;
	}


	private void DoMainMenu()
	{
		
		
		GUI.color = Color.white;
		
		// The background and buttons are drawn first; the intro exit check below runs after them.
		DrawMenuBackground();
		DrawPrincessBackground();
		
		
		DrawButtons();
		
		
		// Leaving the intro needs titleKamikazeVisible, which TitleLogo_DoIntro clears until the
		// intro timer runs out. A key pressed before the logo is shown does nothing.
		if(currentMenu == 1 && titleKamikazeVisible && Input.anyKey)
		{
			currentMenu = 2;
			currentButtonSet = currentMenu;
			BaseObjectScript.theCameraScript.SetCamerasEnabled(false);
		}
	}
	
	//--------------------------------------------------------------
	
	private IEnumerator LoadStarterObjects()
	{
		// Loads two extra scenes additively, one after the other, then waits one more frame before
		// setting doneLoading.
		loadStarted = true;
		
		AsyncOperation async = Application.LoadLevelAdditiveAsync("SS_Scene_ExtraStarterObjects");
		yield return async;
		
		async = Application.LoadLevelAdditiveAsync("SS_Scene_Android_Tapjoy");
		yield return async;
		
		yield return new WaitForSeconds(0f);
		
		doneLoading = true;
	}

	
	
	//--------------------------------------------------------------
	//---------------------Tapjoy-----------------------------------
	public void SetCurrentTapPoints(int amount)
	{
		// Both callbacks overwrite the local balance with the amount given.
		currentTapPoints = amount;
	}
	
	public void GainedTapPoints(int amount)
	{
		currentTapPoints = amount;
	}
	
	
	public void GetTapPoints()
	{
		TapjoyAndroid.getTapPoints();
	}
	
	public void TapjoyItemUnlockSuccessful()
	{
		// The enemy request takes priority if both flags are set. The balance is reduced locally,
		// the pack is saved to PlayerPrefs and a message shows for 6 s. Both request flags are
		// cleared in every case.
		if(enemyHeadPurchaseRequested)
		{
			currentTapPoints -= headPackPrice_tapJoyPoints;
			PlayerPrefs.SetInt("enemyHeadsUnlocked", 1);
			enemyHeadsUnlocked = 1;
			AddSystemMessageWithOptions("Enemy head pack unlocked. Mental winks at you.", (int)(Screen.height * 0.75f), 6f);
			Debug.Log("Enemy head unlock successful. enemyHeadsUnlocked = " + enemyHeadsUnlocked);
		}
		else if(heroHeadPurchaseRequested)
		{
			currentTapPoints -= headPackPrice_tapJoyPoints;
			PlayerPrefs.SetInt("heroHeadsUnlocked", 1);
			heroHeadsUnlocked = 1;
			AddSystemMessageWithOptions("Hero head pack unlocked. Mental gives you a high-5.", (int)(Screen.height * 0.75f), 6f);
			Debug.Log("Hero pack unlock successful. heroHeadsUnlocked = " + heroHeadsUnlocked);
		}
		
		enemyHeadPurchaseRequested = false;
		heroHeadPurchaseRequested = false;
	}
	
	
	public void EnemyHeadPurchaseSuccessful()
	{
		
	}
	
	public void HeroHeadPurchaseSuccessful()
	{
		
	}
	
	
	//-------------OpenFeint Client  ------------------------

	private void PostScoreToSocialNetwork()
	{
		// Builds text such as " just earned a sweet score of 5000 on Level 3 in " followed by
		// appName and " for Android. ". It sends the text as an OpenFeint social notification,
		// whose result arrives through OpenFeintNotificationEventHandler.
		string tempString = GetScoreAdjective(myLastScore);
		tempString += myLastScore;
		tempString += " on ";
		tempString += GetLevelString(currentLevelNum);
		tempString += " in " + appName + " for Android. ";
		if(UnityEngine.Random.value > 0.5f)
		{
			OpenFeint.SendSocialNotification(tempString);
		} 
		else
		{
			OpenFeint.SendSocialNotification(tempString);
		}
		
		Debug.Log(" *** Debug - Social Post: " + tempString);
		
		// Achievement 23 is awarded as soon as the post is sent, before its result arrives.
		BaseObjectScript.theAchievementScript.AwardAchievement(23);
	}
	
	
	public string GetScoreAdjective(int score)
	{
		
		// Each else-if draws a fresh random value, so the odds are uneven. Below 100 they are 40%,
		// 24% and 36%, and above 100000 the split is the same. In between, with 100 and 100000
		// included, they are 20%, 16%, 12.8%, 10.24% and 40.96%.
		if(score < 100)
		{
			if(UnityEngine.Random.value < 0.4f)
			{
				return " just flubbed it with a measly score of ";
			}
			else if(UnityEngine.Random.value < 0.4f)
			{
				return " just blew it with an atrocious score of ";
			}
			else
			{
				return " just failed with a terrible score of ";
			}
		}
		else if(score > 100000)
		{
			if(UnityEngine.Random.value < 0.4f)
			{
				return " just dominated with a magnificent score of ";
			}
			else if(UnityEngine.Random.value < 0.4f)
			{
				return " just worked it with a gigantic score of ";
			}
			else
			{
				return " just impressed Mental with an amazing score of ";
			}
		}
		else
		{
			if(UnityEngine.Random.value < 0.2f)
			{
				return " just earned a sweet score of ";
			}
			else if(UnityEngine.Random.value < 0.2f)
			{
				return " just earned a husky score of ";
			}
			else if(UnityEngine.Random.value < 0.2f)
			{
				return " just earned a worthy score of ";
			}
			else if(UnityEngine.Random.value < 0.2f)
			{
				return " just earned a noble score of ";
			}
			else 
			{
				return " just earned a phat score of ";
			}
		}
	}
	
	
	
	public string GetFacebookTaunt(int score)
	{
		// The score bands differ from GetScoreAdjective. Under 100 and over 75000 the pick is
		// 50/50; otherwise the three lines come up 40%, 24% and 36% of the time.
		if(score < 100)
		{
			if(UnityEngine.Random.value < 0.5f)
			{
				return "You could easily beat this puny score.";
			}
			else
			{
				return "Even your mom could get a better score than this.";
			}
		}
		else if(score > 75000)
		{
			if(UnityEngine.Random.value < 0.5f)
			{
				return "Think twice about trying to one-up this score, it's probably too awesome to beat.";
			}
			else
			{
				return "Don't even consider making an attempt to beat this score, it's way too high.";
			}
		}
		else
		{
			if(UnityEngine.Random.value < 0.4f)
			{
				return "Mental dares you to try and beat this score. Show him what you're worth.";
			}
			else if(UnityEngine.Random.value < 0.4f)
			{
				return "Sam doesn't think you'll be able to conquer this score. Prove him wrong.";
			}
			else
			{
				return "Mental is waiting for someone to impress him with a higher score. You don't want to let him down do you?";
			}
		}
	}
	
	
	
	public string GetLevelString(int levelNum)
	{
		// Only levels 1 to 24 get a number here; levels 25 to 40 and unknown numbers fall through
		// to the generic phrase.
		if(levelNum >= 1 && levelNum <= 24)
		{
			return ("Level " + levelNum);
		}
		else if(levelNum == 42)
		{
			return "the Endless Points Challenge";
		}
		else if(levelNum == 43)
		{
			return "the Frog Punt Challenge";
		}
		else if(levelNum == 44)
		{
			return "the Missile Mayhem Challenge";
		}
		else if(levelNum == 45)
		{
			return "the Mad Bomber Challenge";
		}
		else if(levelNum == 46)
		{
			return "the Smash Master Challenge";
		}
		else if(levelNum == 47)
		{
			return "the Long Jump Challenge";
		}
		return ("a cool level");
	}
	
	
	
	
	private void OpenFeintNotificationEventHandler( string text, OpenFeint.eNotificationCategory category, OpenFeint.eNotificationType type )
	{
		// Only social post results are handled. Info counts as a successful post and calls
		// FacebookPostSuccess, Error shows a retry message, and everything else is logged.
		switch(category)
		{
		case OpenFeint.eNotificationCategory.SocialNotifyUser:  //social post to friends event
			if(type == OpenFeint.eNotificationType.Info)
			{
				FacebookPostSuccess();
			}
			else if(type == OpenFeint.eNotificationType.Error)
			{
				AddSystemMessage("Error posting to Facebook or Twitter, please try again");
			}
			break;
		default:
			
			Debug.Log("(no action taken) OpenFeintNotificationEventHandler: " + text);
			break;
		}
	}  //-----------------------------------------------------------------------------------------
	
	
	//---------------------
	

	public void AddSystemMessage(string message)
	{
		// Default placement at 75% of the screen height, shown for 5 s.
		AddSystemMessageWithOptions(message, (int)(Screen.height * 0.75f), 5f);
	}
	
	public void AddSystemMessageWithOptions(string message, int posY, float timer)
	{
		// A new message replaces any current one at once.
		systemMessage = message;
		systemMessagePosY = posY;
		systemMessageTimer = timer;
	}
	
	
	public void MakeRageMeterBounce()
	{
		// The bounce animation plays only if the rage meter object is assigned.
		if(rageMeter != null)
		{
			rageMeter.animation.Play("rage_meter_bounce");
		}
	}

	private void TitleLogo_DoIntro()
	{
		// Starts the intro animations and marks the kamikaze as not shown. IncrementIntroVars
		// marks it shown again once introTimer reaches 0.
		if(titleContainer)
		{
			titleLogoAnimationStarted = true;
			SetTitleVisible(false);
			titleContainer.animation.Play("title_intro");
			bombLogo.animation.Play("bomb_logo_intro");
		}
	}
	private void TitleLogo_Show(bool showTitle, bool showPlayer)
	{
		if(titleContainer)
		{
			// Marks the kamikaze shown at once. The player logo animations play only if the logo
			// was hidden, and ResetHead clears any worn head first.
			SetTitleVisible(true);
			if(showTitle)
			{
				titleContainer.animation.Play("title_show");
			}
			
			if(showPlayer && !menuPlayerLogoVisible)
			{
				BaseObjectScript.theHeadsScript.ResetHead();
				menuPlayerLogoVisible = true;
				bombLogo.animation.Play("bomb_logo_show");
				bombLogoKamikaze.animation.Play("kamikaze_logo_show");
			}
		}
	}

	private void TitleLogo_Hide(bool hideTitle, bool hidePlayer)
	{
		if(titleContainer)
		{
			if(hideTitle)
			{
				titleContainer.animation.Play("title_hide");
			}
			
			// Hiding the player logo also marks the kamikaze as not shown, which disables the
			// intro prompt and the logo press.
			if(hidePlayer && menuPlayerLogoVisible)
			{
				menuPlayerLogoVisible = false;
				SetTitleVisible(false);
				bombLogo.animation.Play("bomb_logo_hide");
				bombLogoKamikaze.animation.Play("kamikaze_logo_hide");
			}
		}
	}
	
	public void SetTitleVisible(bool visible)
	{
		titleKamikazeVisible = visible;
	}
	
	
	
	private void DrawMenuBackground()
	{
		GUI.color = Color.white;
		

		
		//--- fade out background ---
		GUI.color = bgFadeColor;
		GUI.color = Color.white;

		// On the intro the pulsing prompt appears once the kamikaze is shown. While introTimer is
		// above 1 s a black cover fades with alpha introTimer - 1.1, clamped: opaque down to 2.1
		// s, half at 1.6 s.
		if(currentMenu == 1)
		{
			if(titleKamikazeVisible)
			{
				tempRect.width = Screen.width * 0.5f;
				tempRect.height = Screen.width * 0.06f;
				tempRect.x = (Screen.width - tempRect.width) * 0.5f;
				tempRect.y = Screen.height * 0.07f;
				
				tempLabel = "Touch My Big Muscles!!!";
				
				GUI.color = new Color(0, 0, 0, 0.8f);
				GUI.Label(tempRect, tempLabel, RegularButtonTextStyle);
				tempRect.x -= 2f;
				tempRect.y -= 2f;
				float tempFloat = buttonPulseTime / 1.3f;//this pulse is set to operate between 0.8 and 1.2
				GUI.color = new Color(tempFloat, tempFloat, 0.2f, 1f);
				GUI.Label(tempRect, tempLabel, RegularButtonTextStyle);
				
				GUI.color = Color.white;
			}
			
			if(introTimer > 1f)
			{
				float tempFade = introTimer - 1.1f;
				tempFade = Mathf.Clamp(tempFade, 0f, 1f);
				GUI.color = new Color(0f, 0f, 0f, tempFade);
				GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), blackSquare_tex);
				
				//draw company logos
				if(introTimer < 4f)
				{
					GUI.color = new Color(1f, 1f, 1f, tempFade);
					
					DrawCopyright();

					// The logos take 60% of the screen width, capped at 512 px, at a 2:1 ratio. On
					// a 1024-wide screen that gives 614.4, capped to 512x256 and centered.
					tempRect.width = Screen.width * 0.6f;
					if(tempRect.width > 512f)
					{
						tempRect.width = 512f;
					}
					tempRect.height = tempRect.width * 0.5f;
					tempRect.x = (Screen.width - tempRect.width) * 0.5f;
					tempRect.y = (Screen.height - tempRect.height) * 0.5f;
					GUI.DrawTexture(tempRect, companyLogos_tex);
					
				}
				
			}
			
		}
		
		GUI.color = Color.white;
	}
	
	private void DrawSpecialThanks()
	{
		string theString = "Special Thanks:";
		theString += "\nAlnerix, Torvovik Digital";
		theString += "\nMommy's Best Games, Vlambeer";
		theString += "\nSam \"Serious\" Stone, Robin Gray";
		Vector2 size = MediumTextStyle.CalcSize(new GUIContent(theString));
		tempRect.width = size.x;
		tempRect.height = size.y;
		tempRect.x = (Screen.width - tempRect.width) * 0.5f;
		tempRect.y = Screen.height * 0.65f;
		// MediumTextStyle is shared, so its alignment is saved and restored around the centered
		// credits.
		TextAnchor tempAnchor = MediumTextStyle.alignment;
		MediumTextStyle.alignment = TextAnchor.UpperCenter;
		GUI.color = button_shadow_color;
		GUI.Label(tempRect, theString, MediumTextStyle);
		
		GUI.color = Color.white;
		MediumTextStyle.alignment = tempAnchor;
	}
	
	
	private void DrawCopyright()
	{
		string theString = "Copyright (c) Alnerix, All Rights Reserved";
		Vector2 size = SmallTextStyle.CalcSize(new GUIContent(theString));
		tempRect.height = size.y;
		tempRect.width = Screen.width;
		tempRect.x = 3f;
		tempRect.y = Screen.height - (tempRect.height * 1.05f);
		
		GUI.Label(tempRect, theString, SmallTextStyle);
	}
	
	private void DrawWebsiteAndVersion()
	{
		// decimal.Round to one place formats the version number for display.
		string theString = "TeldeTia Entertainment\nwww.studio.example\nver: " + (decimal.Round((decimal)versionNum, 1));
		Vector2 size = SmallTextStyle.CalcSize(new GUIContent(theString));
		tempRect.width = size.x;
		tempRect.height = size.y;
		tempRect.x = 3f;
		tempRect.y = 2f;

		GUI.Label(tempRect, theString, SmallTextStyle);

		// The social buttons start 4.5% of the screen height below the website label.
		float tempFloat = tempRect.y + (tempRect.height) + (Screen.height * 0.045f);
		DrawSocialJoinUsButtons(tempFloat);
	}
	
	private void DrawSocialJoinUsButtons(float yVal)
	{
		string theString = "Join Us:";
		Vector2 size = MediumTextStyle.CalcSize(new GUIContent(theString));
		tempRect.width = size.x;
		tempRect.height = size.y;
		tempRect.x = Screen.width * 0.08f;
		tempRect.y = yVal;
		
		GUI.Label(tempRect, theString, MediumTextStyle);
		
		tempRect.y += tempRect.height * 1.1f;
		// Square icons, 8% of the layout width each, with an invisible button drawn over each
		// texture to catch the tap.
		tempRect.width = screenWidthMod * 0.08f;
		tempRect.height = tempRect.width;
		
		GUI.DrawTexture(tempRect, twitter_tex);
		if(GUI.Button(tempRect, string.Empty, blankStyle) && !IsMenuInTransition())
		{
			Application.OpenURL("http://twitter.com/#!/StudioExample");
		}
		
		// The second icon sits 1.15 widths to the right of the first.
		tempRect.x += tempRect.width * 1.15f;
		
		GUI.DrawTexture(tempRect, facebook_tex);
		if(GUI.Button(tempRect, string.Empty, blankStyle) && !IsMenuInTransition())
		{
			Application.OpenURL("http://www.facebook.com/StudioExample");
		}
	}
	
	public void ButtonWasClicked(string buttonID)
	{
		Debug.Log("ButtonWasClicked: " + buttonID);
	}

	
	private void DrawButtons()
	{
		// Both groups cover the whole screen. buttonFraction pushes the right group right and the
		// left group left by up to 1.1 screen widths; on an 800-wide screen at 0.5 the groups sit
		// at x = -440 and x = 440.
		tempRect.x = 0;
		tempRect.y = 0;
		tempRect.width = groupSize.x;
		tempRect.height = groupSize.y;
		groupPos = tempRect;
		groupPos_B = tempRect;
		
		groupPos_B.x = buttonFraction * Screen.width * 1.1f;
		groupPos.x = -groupPos_B.x;
		
		// The quit dialog takes precedence over the unlock notice, and both take precedence over
		// the normal button set.
		if(showQuitMenu)
		{
			DrawQuitButtons();
		}
		else if(showNewUnlockMenu)
		{
			DrawNewUnlockScreen();
		}
		else
		{
			switch(currentButtonSet)
			{
				case 2://main,
					DrawMainButtons();
					break;
				case 3://selector
					break;
				//new level selects
				case 4:
					DrawLevelSelectButtons_A();
					break;
				case 5:
					DrawLevelSelectButtons_B();
					break;
				case 6:
					DrawLevelSelectButtons_C();
					break;
				case 7:
					DrawLevelSelectButtons_D();
					break;
				case 10://challenges
					DrawLevelSelectButtons_Challenges();
					break;
				case 11://main/game buttons,
					break;
				case 12://about, opens on any new game also
					DrawAboutButtons();
					break;
				case 13://extras
					DrawExtrasButtons();
					break;
				case 17://stats
					DrawStatsButtons();
					break;
				case 15://help
					DrawHelpButtons();
					break;
				case 16://pause menu
					DrawPauseButtons();
					break;
				case 18://end screen
					DrawEndScreenButtons();
					break;
				default:
					break;
			}
		}
	}

	
	private int GetInitialLevelSelectStoryScreen()
	{
		// Once level 24 is finished, the page follows the level just played: 19 and up page 7, 13
		// and up page 6, 7 and up page 5, otherwise page 4. Before that, the furthest unlocked
		// page is chosen from levels 19, 13 and 7.
		if(PlayerPrefs.GetInt("level" + 24) >= 3)
		{
			if(currentLevelNum >= 19)
			{
				return 7;
			}
			else if(currentLevelNum >= 13)
			{
				return 6;
			}
			else if(currentLevelNum >= 7)
			{
				return 5;
			}
			else
			{
				return 4;
			}
		}
		else if(PlayerPrefs.GetInt("level" + 19) >= 1)
		{
			return 7;
		}
		else if(PlayerPrefs.GetInt("level" + 13) >= 1)
		{
			return 6;
		}
		else if(PlayerPrefs.GetInt("level" + 7) >= 1)
		{
			return 5;
		}
		return 4;
	}
	
	
	
	//--------------------------- NEW menu buttons --------------------------------------
	//------MAIN Buttons-------
	private void DrawMainButtons()
	{
		Vector2 size = new Vector2(0f, 0f);

		//left group - Play, Stats
		GUI.BeginGroup(groupPos);
		
		//play button
		size = HugeBoinkTextStyle.CalcSize(new GUIContent("Play"));
		tempRect.width = size.x;
		tempRect.height = size.y;
		// Button positions come from world markers projected through the title camera. Screen y
		// grows upward and GUI y downward, hence Screen.height - y. Left group labels end at their
		// marker (x - width).
		Vector3 tempVec = BaseObjectScript.theCameraScript.titleCamGameObj.camera.WorldToScreenPoint(playButtonMarker.transform.position);
		tempRect.x = tempVec.x - tempRect.width;
		tempRect.y = Screen.height - (tempVec.y);
		
		if((GUI.Button(tempRect, string.Empty, blankStyle) && !IsMenuInTransition()) || attackPressedDown)
		{
			PlayButtonClickSound();
			
			// Play slides to level select page 4, hides the title and player logo, switches to the
			// desert theme and refreshes the stats before the new page shows.
			currentMenu = 19;
			nextMenu = 4;
			
			TitleLogo_Hide(true, true);
			buttonClicked = "Play";
			buttonClickedTimer = 0.3f;
			attackPressedDown = false;
			
			LoadDesertAssets();
			
			
			ComputeStats();
		}
		DrawMenuButtonText(tempRect, "Play", true);
		//--stats--
		size = HugeBoinkTextStyle.CalcSize(new GUIContent("Stats"));
		tempRect.width = size.x;
		tempRect.height = size.y;
		
		tempVec = BaseObjectScript.theCameraScript.titleCamGameObj.camera.WorldToScreenPoint(statsButtonMarker.transform.position);
		tempRect.x = tempVec.x - tempRect.width;
		tempRect.y = Screen.height - (tempVec.y);
		

		if(GUI.Button(tempRect, string.Empty, blankStyle) && !IsMenuInTransition())
		{
			PlayButtonClickSound();
			
			currentMenu = 19;
			nextMenu = 17;
			// Marks the stats screen as opened from the main menu, so its back button returns to
			// menu 2.
			statsCalledFromMainMenu = true;
			
			TitleLogo_Hide(true, false);
			buttonClicked = "Stats";
			buttonClickedTimer = 0.3f;
			
			ComputeStats();
		}
		DrawMenuButtonText(tempRect, "Stats", true);
		GUI.EndGroup();
			
		//right group - Info, Heads, More Games
		GUI.BeginGroup(groupPos_B);
		
		//info
		size = HugeBoinkTextStyle.CalcSize(new GUIContent("Info"));
		tempRect.width = size.x;
		tempRect.height = size.y;
		tempVec = BaseObjectScript.theCameraScript.titleCamGameObj.camera.WorldToScreenPoint(playButtonMarker.transform.position);
		// The right group mirrors the left markers across the screen's vertical center line.
		tempRect.x = Screen.width - tempVec.x;
		tempRect.y = Screen.height - tempVec.y;
		
		if(GUI.Button(tempRect, string.Empty, blankStyle) && !IsMenuInTransition())
		{
			PlayButtonClickSound();
			
			// Opening Info zeroes the hidden cheat counter.
			numCheatTouches = 0;
			currentMenu = 19;
			nextMenu = 12;
			
			TitleLogo_Hide(true, false);
			buttonClicked = "Info";
			buttonClickedTimer = 0.3f;
		}
		DrawMenuButtonText(tempRect, "Info", false);
		//--heads--
		size = HugeBoinkTextStyle.CalcSize(new GUIContent("Heads"));
		tempRect.width = size.x;
		tempRect.height = size.y;
		
		tempVec = BaseObjectScript.theCameraScript.titleCamGameObj.camera.WorldToScreenPoint(statsButtonMarker.transform.position);
		tempRect.x = Screen.width - tempVec.x;
		tempRect.y = Screen.height - tempVec.y;
		
		if(GUI.Button(tempRect, string.Empty, blankStyle) && !IsMenuInTransition())
		{
			PlayButtonClickSound();
			
			currentMenu = 19;
			nextMenu = 13;
			
			TitleLogo_Hide(true, false);
			
			// When either pack is still locked and canMakePayments is false, the Tapjoy balance is
			// requested so the shop shows a current figure.
			if(!canMakePayments)
			{
				if(enemyHeadsUnlocked == 0 || heroHeadsUnlocked == 0)
				{
					TapjoyAndroid.getTapPoints();
				}
			}
			
			LogFlurryEvent(7, 0, 0f);
			
			buttonClicked = "Heads";
			buttonClickedTimer = 0.3f;
		}
		DrawMenuButtonText(tempRect, "Heads", false);
		
		
		
		//----More games button-------
		tempRect.width = levelButtonSize.x;
		// More Games sits in the bottom right, 1.1 widths from the right edge and 2.25 heights
		// above the bottom, and opens a web page.
		tempRect.height = levelButtonSize.y;
		tempRect.x = Screen.width - tempRect.width * 1.1f;
		tempRect.y = Screen.height - tempRect.height * 2.25f;
		
		if(GUI.Button(tempRect, string.Empty, blankStyle) && !IsMenuInTransition())
		{
			PlayButtonClickSound();
			
			Application.OpenURL("http://www.studio.example/mobile/");
		}
		
		string tempString = "More\nGames";
		
		// RegularButtonTextStyle is shared, so its alignment is restored after the two-layer
		// label.
		TextAnchor tempAnchor = RegularButtonTextStyle.alignment;
		RegularButtonTextStyle.alignment = TextAnchor.UpperLeft;
		GUI.contentColor = button_text_color;
		GUI.Label(tempRect, tempString, RegularButtonTextStyle);
		tempRect.x -= 1f;
		tempRect.y -= 1f;
		GUI.contentColor = button_shadow_color;
		GUI.Label(tempRect, tempString, RegularButtonTextStyle);
		
		RegularButtonTextStyle.alignment = tempAnchor;
		
		GUI.contentColor = Color.white;
		
		// IsAndroidActive returns true here, so the OpenFeint button is drawn.
		if(IsAndroidActive() || IsIphoneActive())
		{
			DrawOpenFeintButton();
		}
		
		GUI.EndGroup();
	}
	
	
	public bool IsJungleThemeActive()
	{
		return jungleThemeActive;
	}
	
	private void LoadDesertAssets()
	{
		// Switching only on a change avoids repeated tag searches and material swaps.
		if(jungleThemeActive)
		{
			jungleThemeActive = false;
			
			SetSkyboxMaterial(false);
			SetTerrainMaterial(false);
			SetBackgroundObjectsActive(false);
		}
	}
	
	private void LoadJungleAssets()
	{
		if(!jungleThemeActive)
		{
			jungleThemeActive = true;
			
			SetSkyboxMaterial(true);
			SetTerrainMaterial(true);
			SetBackgroundObjectsActive(true);
		}
	}
	
	
	private void SetSkyboxMaterial(bool useJungle)
	{
		// The skybox is found by tag on each call; if it is missing, an error is logged and the
		// materials stay as they are.
		GameObject skyboxObj = GameObject.FindGameObjectWithTag("Skybox_bg");
		if(skyboxObj != null)
		{
			if(useJungle)
			{
				skyboxObj.renderer.material = jungleBackground_Mat;
			}
			else
			{
				skyboxObj.renderer.material = desertBackground_Mat;
			}
		}
		else
		{
			Debug.LogError("skybox not found, can't set skybox material");
		}
	}
	
	private void SetTerrainMaterial(bool useJungle)
	{
		// Every object tagged Terrain or TerrainPreGap gets the theme material on its first child
		// MeshRenderer; objects without one are skipped.
		GameObject[] objs = GameObject.FindGameObjectsWithTag("Terrain");
		foreach(GameObject terrainObj in objs)
		{
			MeshRenderer tempRenderer = terrainObj.GetComponentInChildren<MeshRenderer>();
			if(tempRenderer != null)
			{
				if(useJungle)
				{
					tempRenderer.material = jungleTerrain_Mat;
				}
				else
				{
					tempRenderer.material = desertTerrain_Mat;
				}
			}
		}
		
		objs = GameObject.FindGameObjectsWithTag("TerrainPreGap");
		foreach(GameObject terrainObj in objs)
		{
			MeshRenderer tempRenderer = terrainObj.GetComponentInChildren<MeshRenderer>();
			if(tempRenderer != null)
			{
				if(useJungle)
				{
					tempRenderer.material = jungleTerrain_Mat;
				}
				else
				{
					tempRenderer.material = desertTerrain_Mat;
				}
			}
		}
	}
	
	private void SetBackgroundObjectsActive(bool useJungle)
	{
		//--- desert stuff ---
		GameObject tempGameObj = GameObject.FindGameObjectWithTag("Desert");
		// Requires active objects tagged Desert and Jungle. Their child renderers are switched so
		// only the chosen theme's scenery draws.
		Renderer[] renderers = tempGameObj.GetComponentsInChildren<Renderer>();
		
		foreach(Renderer tempRender in renderers)
		{
			if(useJungle)
			{
				tempRender.enabled = false;
			}
			else
			{
				tempRender.enabled = true;
			}
		}
		
		//--- jungle stuff ---
		tempGameObj = GameObject.FindGameObjectWithTag("Jungle");
		renderers = tempGameObj.GetComponentsInChildren<Renderer>();
		
		foreach(Renderer tempRender in renderers)
		{
			if(useJungle)
			{
				tempRender.enabled = true;
			}
			else
			{
				tempRender.enabled = false;
			}
		}
	}
	
	private void DrawLevelSelectButtons_A()
	{
		// Story levels are laid out as two rows per group: 1–5 and 11–15 on the left, and 6–10 and
		// 16–20 on the right, one button lower.
		int tempInt = 0;
		int levelNum = 0;
		
		GUI.BeginGroup(groupPos);
		tempRect.width = levelButtonSize.x;
		tempRect.height = levelButtonSize.y;
		// Inside GUI.BeginGroup coordinates are relative to the group, so adding groupPos.x again
		// moves these buttons twice as far as the group during a slide.
		tempRect.x = groupPos.x + tempRect.width * 0.3f;
		tempRect.y = tempRect.width * 0.1f;
		tempInt = 1;
		for (; tempInt <= 5; tempInt++)
		{
			levelNum = tempInt;
			// The click is ignored for locked levels (status 0), and IsMenuInTransition blocks
			// clicks during slides.
			if((GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition()) && PlayerPrefs.GetInt("level" + levelNum) != 0)
			{
				StartNewGame(levelNum, false, false);
			}
			// A locked level shows only its lock; other levels show their number plus any badge.
			if(DrawLockOrNewIcon(levelNum, tempRect, levelButtonSize.x) == false)// if it's not new or locked
			{
				DrawButtonText(tempRect, string.Empty + levelNum, true);
			}
			// Buttons are spaced 1.1 widths apart and rows 2.2 heights apart.
			tempRect.x += tempRect.width * 1.1f;
		}
		tempRect.x = groupPos.x + tempRect.width * 0.3f;
		tempRect.y += tempRect.height * 2.2f;
		tempInt = 11;
		for (; tempInt <= 15; tempInt++)
		{
			levelNum = tempInt;
			if((GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition()) && PlayerPrefs.GetInt("level" + levelNum) != 0)
			{
				StartNewGame(levelNum, false, false);
			}
			if(DrawLockOrNewIcon(levelNum, tempRect, levelButtonSize.x) == false)// if it's not new or locked
			{
				DrawButtonText(tempRect, string.Empty + levelNum, true);
			}
			tempRect.x += tempRect.width * 1.1f;
		}
		
		// Endless Challenges sits at the bottom left and slides to menu 10.
		tempRect.width = levelButtonSize.x * 1.7f;
		tempRect.height = levelButtonSize.y * 1.3f;
		tempRect.x = groupPos.x + (Screen.width * 0.09375f);
		tempRect.y = Screen.height - tempRect.height * 1.1f;
		
		if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
		{
			PlayButtonClickSound();
			
			currentMenu = 19;
			nextMenu = 10;
		}
		DrawButtonText(tempRect, "Endless\nChallenges", false);
		
		GUI.EndGroup();
		
		//right group
		GUI.BeginGroup(groupPos_B);
		tempRect.width = levelButtonSize.x;
		tempRect.height = levelButtonSize.y;
		tempRect.x = groupPos_B.x + tempRect.width * 0.3f;
		tempRect.y = tempRect.width * 0.1f;
		tempRect.y += tempRect.height * 1.1f;
		
		tempInt = 6;
		for (; tempInt <= 10; tempInt++)
		{
			levelNum = tempInt;
			if((GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition()) && PlayerPrefs.GetInt("level" + levelNum) != 0)
			{
				StartNewGame(levelNum, false, false);
			}
			if(DrawLockOrNewIcon(levelNum, tempRect, levelButtonSize.x) == false)// if it's not new or locked
			{
				DrawButtonText(tempRect, string.Empty + levelNum, true);
			}
			tempRect.x += tempRect.width * 1.1f;
		}
		tempRect.x = groupPos_B.x + tempRect.width * 0.3f;
		tempRect.y += tempRect.height * 2.2f;
		tempInt = 16;
		for (; tempInt <= 20; tempInt++)
		{
			levelNum = tempInt;
			if((GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition()) && PlayerPrefs.GetInt("level" + levelNum) != 0)
			{
				StartNewGame(levelNum, false, false);
			}
			if(DrawLockOrNewIcon(levelNum, tempRect, levelButtonSize.x) == false)// if it's not new or locked
			{
				DrawButtonText(tempRect, string.Empty + levelNum, true);
			}
			tempRect.x += tempRect.width * 1.1f;
		}
		
		
		// The jungle page button appears only once level 21 has been unlocked, and it switches the
		// theme before the slide.
		if(PlayerPrefs.GetInt("level" + 21) != 0)
		{
			tempRect.width = levelButtonSize.x * 1.7f;
			tempRect.height = levelButtonSize.y * 1.3f;
			tempRect.x = groupPos_B.x + (Screen.width * 0.09375f) + (tempRect.width * 1.3f);
			tempRect.y = Screen.height - tempRect.height * 1.1f;
			
			if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
			{
				PlayButtonClickSound();
				
				currentMenu = 19;
				nextMenu = 5;
				
				LoadJungleAssets();
			}
			DrawButtonText(tempRect, "To The\nJungle", false);
		}
		
		
		// Back returns to the main menu and brings the title and player logo back.
		if(DrawBackButton(2))
		{
			TitleLogo_Show(true, true);
		}
		
		GUI.EndGroup();
	}
	
	//-------------JUNGLE---------------
	
	private void DrawLevelSelectButtons_B()
	{
		int tempInt = 0;
		int levelNum = 0;
		
		GUI.BeginGroup(groupPos);
		tempRect.width = levelButtonSize.x;
		tempRect.height = levelButtonSize.y;
		tempRect.x = groupPos.x + tempRect.width * 0.3f;
		tempRect.y = tempRect.width * 0.1f;
		// The jungle page repeats page A's layout, with levels 21–25 and 31–35 on the left and
		// 26–30 and 36–40 on the right.
		tempInt = 21;
		for (; tempInt <= 25; tempInt++)
		{
			levelNum = tempInt;
			if((GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition()) && PlayerPrefs.GetInt("level" + levelNum) != 0)
			{
				StartNewGame(levelNum, false, false);
			}
			if(DrawLockOrNewIcon(levelNum, tempRect, levelButtonSize.x) == false)// if it's not new or locked
			{
				DrawButtonText(tempRect, string.Empty + levelNum, true);
			}
			tempRect.x += tempRect.width * 1.1f;
		}
		tempRect.x = groupPos.x + tempRect.width * 0.3f;
		tempRect.y += tempRect.height * 2.2f;
		tempInt = 31;
		for (; tempInt <= 35; tempInt++)
		{
			levelNum = tempInt;
			if((GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition()) && PlayerPrefs.GetInt("level" + levelNum) != 0)
			{
				StartNewGame(levelNum, false, false);
			}
			if(DrawLockOrNewIcon(levelNum, tempRect, levelButtonSize.x) == false)// if it's not new or locked
			{
				DrawButtonText(tempRect, string.Empty + levelNum, true);
			}
			tempRect.x += tempRect.width * 1.1f;
		}
		
		tempRect.width = levelButtonSize.x * 1.7f;
		tempRect.height = levelButtonSize.y * 1.3f;
		tempRect.x = groupPos.x + (Screen.width * 0.09375f);
		tempRect.y = Screen.height - tempRect.height * 1.1f;
		
		if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
		{
			PlayButtonClickSound();
			
			currentMenu = 19;
			nextMenu = 10;
		}
		DrawButtonText(tempRect, "Endless\nChallenges", false);
		
		GUI.EndGroup();
		
		//right group
		GUI.BeginGroup(groupPos_B);
		tempRect.width = levelButtonSize.x;
		tempRect.height = levelButtonSize.y;
		tempRect.x = groupPos_B.x + tempRect.width * 0.3f;
		tempRect.y = tempRect.width * 0.1f;
		tempRect.y += tempRect.height * 1.1f;
		
		tempInt = 26;
		for (; tempInt <= 30; tempInt++)
		{
			levelNum = tempInt;
			if((GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition()) && PlayerPrefs.GetInt("level" + levelNum) != 0)
			{
				StartNewGame(levelNum, false, false);
			}
			if(DrawLockOrNewIcon(levelNum, tempRect, levelButtonSize.x) == false)// if it's not new or locked
			{
				DrawButtonText(tempRect, string.Empty + levelNum, true);
			}
			tempRect.x += tempRect.width * 1.1f;
		}
		tempRect.x = groupPos_B.x + tempRect.width * 0.3f;
		tempRect.y += tempRect.height * 2.2f;
		tempInt = 36;
		for (; tempInt <= 40; tempInt++)
		{
			levelNum = tempInt;
			if((GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition()) && PlayerPrefs.GetInt("level" + levelNum) != 0)
			{
				StartNewGame(levelNum, false, false);
			}
			if(DrawLockOrNewIcon(levelNum, tempRect, levelButtonSize.x) == false)// if it's not new or locked
			{
				DrawButtonText(tempRect, string.Empty + levelNum, true);
			}
			tempRect.x += tempRect.width * 1.1f;
		}
		
		
		tempRect.width = levelButtonSize.x * 1.7f;
		tempRect.height = levelButtonSize.y * 1.3f;
		tempRect.x = groupPos_B.x + (Screen.width * 0.09375f) + (tempRect.width * 1.3f);
		tempRect.y = Screen.height - tempRect.height * 1.1f;
		
		if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
		{
			PlayButtonClickSound();
			
			currentMenu = 19;
			// Returns to page 4 and switches back to the desert theme.
			nextMenu = 4;
			LoadDesertAssets();
		}
		DrawButtonText(tempRect, "To The\nDesert", false);
		
		
		if(DrawBackButton(2))
		{
			TitleLogo_Show(true, true);
		}
		
		GUI.EndGroup();
	}
	
	
	private void DrawLevelSelectButtons_C()
	{
		// Pages C and D hold only a back button.
		GUI.BeginGroup(groupPos);
		GUI.EndGroup();
		
		//right group
		GUI.BeginGroup(groupPos_B);
		//back button
		if(DrawBackButton(2))
		{
			TitleLogo_Show(true, true);
		}
		GUI.EndGroup();
	}
	
	private void DrawLevelSelectButtons_D()
	{
		GUI.BeginGroup(groupPos);
		GUI.EndGroup();
		
		//right group
		GUI.BeginGroup(groupPos_B);
		//back button
		if(DrawBackButton(2))
		{
			TitleLogo_Show(true, true);
		}
		GUI.EndGroup();
	}
	
	
	private void DrawLevelSelectButtons_Challenges()
	{
		int levelNum = 0;
		
		GUI.BeginGroup(groupPos);
		tempRect.width = buttonSize.x;
		tempRect.height = buttonSize.y;
		// Two challenge buttons, levels 42 and 43, side by side; the first sits one button plus
		// one gap left of center.
		tempRect.x = (groupPos.x + (screenWidthMod * 0.5f)) - ((buttonSize.x + spacing) * 1);
		tempRect.y = screenHeightMod * 0.3f;
		levelNum = 42;
		
		if((GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition()) && PlayerPrefs.GetInt("level" + levelNum) != 0)
		{
			StartNewGame(levelNum, false, false);
		}
		if(DrawLockOrNewIcon(levelNum, tempRect, buttonSize.x) == false)// if it's not new or locked
		{
			DrawButtonText(tempRect, "Complete\nChaos", false);
		}	
		
		
		//next button
		tempRect.x += buttonSize.x + spacing;
		// Frog punt stays locked until LevelFinished on level 3 sets it to status 1.
		levelNum = 43;
		if((GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition()) && PlayerPrefs.GetInt("level" + levelNum) != 0)
		{
			StartNewGame(levelNum, false, false);
		}
		if(DrawLockOrNewIcon(levelNum, tempRect, buttonSize.x) == false)// if it's not new or locked
		{
			DrawButtonText(tempRect, "Frog\nPunt", false);
		}
		
		GUI.EndGroup();
		
		//right group
		GUI.BeginGroup(groupPos_B);
		//back button
		if(DrawBackButton(4))
		{
			// Back from the challenges goes to page 4 and switches to the desert theme.
			LoadDesertAssets();
		}
		GUI.EndGroup();
		
	}
	
	
	
	
	private void DrawQuitButtons()
	{
		// The quit dialog dims the whole screen to 90% black and replaces everything else
		// DrawButtons would draw.
		GUI.color = new Color(0f, 0f, 0f, 0.9f);
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), blackSquare_tex);
		GUI.color = Color.white;
		
		
		tempRect.width = buttonSize.x;
		tempRect.height = buttonSize.y;
		tempRect.x = tempRect.width * 0.5f;
		tempRect.y = 5f;
		
		// Quit Game closes the application, and so does the jump shortcut.
		if((GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition()) || jumpPressedDown)
		{
			PlayButtonClickSound();
			
			QuitApplication();
			jumpPressedDown = false;
		}
		DrawButtonText(tempRect, "Quit\nGame", false);
		
		
		// Return To Game only closes the dialog.
		tempRect.x = Screen.width - (tempRect.width * 1.5f);
		
		if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
		{
			CloseQuitMenu();
		}
		DrawButtonText(tempRect, "Return\nTo\nGame", false);
		
		tempRect.width = Screen.width * 0.75f;
		tempRect.height = Screen.width * 0.35f;
		tempRect.x = (Screen.width - tempRect.width) * 0.5f;
		tempRect.y = Screen.height * 0.5f;
		// colorPulsePercent clamped to 0.3..0.5 gives the question a slow red pulse.
		float tempFloat = Mathf.Clamp(colorPulsePercent, 0.3f, 0.5f);
		GUI.color = new Color(1f, tempFloat, tempFloat, 1f);
		GUI.Label(tempRect, "Are you sure you don't want to\nblow up Sam right now?", RegularButtonTextStyle);
	}
	
	
	
	
	private void DrawNewUnlockScreen()
	{
		GUI.color = new Color(0f, 0f, 0f, 0.9f);
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), blackSquare_tex);
		GUI.color = Color.white;
		
		
		tempRect.width = buttonSize.x;
		tempRect.height = buttonSize.y;
		tempRect.x = Screen.width - (tempRect.width * 1.1f);
		tempRect.y = Screen.height - (tempRect.height * 1.3f);
		
		// Pressing Cool clears showNewUnlockMenu, which releases the wait loop in stage 10 of
		// TallyEndScreen.
		if((GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition()) || jumpPressedDown)
		{
			PlayButtonClickSound();
			
			showNewUnlockMenu = false;
		}
		DrawButtonText(tempRect, "Cool", false);
		
		
		// The message text comes from displayMsg through GetUnlockMessage.
		string tempString = GetUnlockMessage();
		Vector2 size = RegularButtonTextStyle.CalcSize(new GUIContent(tempString));
		tempRect.width = size.x;
		tempRect.height = size.y;
		tempRect.x = (Screen.width - tempRect.width) * 0.5f;
		tempRect.y = Screen.height * 0.4f;
		
		float tempFloat = Mathf.Clamp(colorPulsePercent, 0.7f, 1f);
		GUI.color = new Color(0.5f, tempFloat, tempFloat, 1f);
		GUI.Label(tempRect, tempString, RegularButtonTextStyle);
		
	}
	
	
	
	
	
	private void DrawHelpButtons()
	{
		// Page buttons start at the top left; each step moves one level button plus the spacing.
		if(helpMenu > 0)
		{
			tempRect.x = screenWidthMod * 0.05f;
			tempRect.y = screenHeightMod * 0.01f;
			tempRect.width = levelButtonSize.x;
			tempRect.height = levelButtonSize.y;
			// From the level 1 controls screen only Next is offered until page 3, where Exit
			// resumes play and turns the HUD back on.
			if(helpCalledFromMainGame)
			{
				if(helpMenu >= 3)
				{
					tempRect.x += levelButtonSize.x + spacing;
					if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
					{
						PlayButtonClickSound();
						currentMenu = 19;
						if(helpCalledFromMainGame)
						{
							SetGamePaused(false);
							BaseObjectScript.theCameraScript.SetHudEnabled(true);
						}
					}
					DrawButtonText(tempRect, "Exit", false);
				}
				else
				{
					tempRect.x += levelButtonSize.x + spacing;
					if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
					{
						PlayButtonClickSound();
						
						helpMenu++;
					}
					DrawButtonText(tempRect, "Next", false);
				}
			}
			else// can only be from main menu
			{
				// From the menus, Prev appears after page 1 and Next before page 7. Exit goes to
				// the About screen (12) or to the pause menu (16).
				if(helpMenu > 1)
				{
					if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
					{
						PlayButtonClickSound();
						helpMenu--;
					}
					DrawButtonText(tempRect, "Prev", false);
				}
				tempRect.x += levelButtonSize.x + spacing;
				if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
				{
					currentMenu = 19;
					
					PlayButtonClickSound();
					
					if(helpCalledFromMainMenu)
					{
						nextMenu = 12;
						BaseObjectScript.theCameraScript.SetHudEnabled(false);
						TitleLogo_Show(false, true);
					}
					else
					{
						nextMenu = 16;
						BaseObjectScript.theCameraScript.SetHudEnabled(false);
					}
				}
				DrawButtonText(tempRect, "Exit", false);
				tempRect.x += levelButtonSize.x + spacing;
				if(helpMenu < 7)
				{
					if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
					{
						PlayButtonClickSound();
						
						helpMenu++;
					}
					DrawButtonText(tempRect, "Next", false);
				} 
			}
		}
		else
		{
			// Page 0 is a full-screen invisible button; a tap moves on to page 1.
			tempRect.x = 0f;
			tempRect.y = 0f;
			tempRect.width = Screen.width;
			tempRect.height = Screen.height;
			if(GUI.Button(tempRect, string.Empty, blankStyle) && !IsMenuInTransition())
			{
				PlayButtonClickSound();
				
				helpMenu++;
			}
			DrawButtonText(tempRect, "Tap To Continue", false);
		}
	}

	
	private void DrawPrincessBackground()
	{
	}
	
	private void DrawPrincessFinal()
	{
	}
	
	//-------------------------------------------------------------------------------------
	
	private void DrawLockIconForHeads(Rect rRect)
	{
		// The lock is 30% of the button width, in the bottom-right corner, inset by a quarter of
		// its own size. A 200x130 button gets a 60x60 lock at (x+125, y+55).
		float buttonWidth = rRect.width;
		float buttonHeight = rRect.height;
		
		rRect.width *= 0.3f;
		rRect.height = rRect.width;
		rRect.x += buttonWidth - (rRect.width * 1.25f);
		rRect.y += buttonHeight - (rRect.height * 1.25f);
		
		GUI.DrawTexture(rRect, lock_tex);
	}
	
	private bool DrawLockOrNewIcon(int levelNum, Rect rRect, float buttonSize)
	{
		bool drawInEditorMode = false;
		
		// Status 0 draws a lock and returns true, so callers skip the level number; only this
		// status returns true. Status 1 draws a new badge, 4 one bomb and 5 the triple bomb; 2 and
		// 3 draw nothing extra.
		if (PlayerPrefs.GetInt("level" + levelNum) == 0 || drawInEditorMode) 
		{
			rRect.height *= 0.8f;
			rRect.x += (buttonSize * 0.55f) - (rRect.height * 0.5f);
			rRect.y += 5f;
			rRect.width = rRect.height;
			GUI.DrawTexture(rRect, lock_tex);
				
			return true;
		} 
		else if (PlayerPrefs.GetInt("level" + levelNum) == 1) 
		{
			rRect.width = Screen.width * 0.08f;
			rRect.height = rRect.width;
			rRect.x += (buttonSize * 0.85f) - (rRect.width * 0.6f);
			rRect.y -= 2f;
			GUI.DrawTexture(rRect, new_tex);
		}
		else if(PlayerPrefs.GetInt("level" + levelNum) == 4)
		{
			// The badges for statuses 4 and 5 are anchored to the bottom-right corner.
			float tempFloat = rRect.height;
			rRect.width = Screen.width * 0.055f;
			rRect.height = rRect.width;
			rRect.x += buttonSize - (rRect.width * 0.9f);
			rRect.y += tempFloat - (rRect.height * 0.9f);
			GUI.DrawTexture(rRect, seriousBomb_tex);
		}
		else if(PlayerPrefs.GetInt("level" + levelNum) == 5)
		{
			float tempFloat = rRect.height;
			rRect.width = Screen.width * 0.067f;
			rRect.height = rRect.width;
			rRect.x += buttonSize - (rRect.width * 0.9f);
			rRect.y += tempFloat - (rRect.height * 0.9f);
			GUI.DrawTexture(rRect, seriousBomb_Triple_tex);
		}
		return false;
	}
	
	private bool DrawNewSymbolForChallenges(Rect rRect, float buttonSize)
	{
		// A new badge appears if any of levels 42, 43, 44, 46 or 47 has status 1; the result is
		// false either way.
		if(PlayerPrefs.GetInt("level" + 42) == 1 || PlayerPrefs.GetInt("level" + 43) == 1 || PlayerPrefs.GetInt("level" + 44) == 1|| PlayerPrefs.GetInt("level" + 46) == 1 || PlayerPrefs.GetInt("level" + 47) == 1)
		{
			rRect.width = Screen.width * 0.09375f;
			rRect.height = rRect.width;
			rRect.x += (buttonSize * 0.75f) - (rRect.width * 0.5f);
			rRect.y += 4f;
			
			GUI.DrawTexture(rRect, new_tex);
		}
		return false;
	}
	
	
	private void DrawOpenFeintButton()
	{
		tempRect.width = levelButtonSize.x * 0.8f;
		tempRect.height = tempRect.width;
		Vector3 tempVec = BaseObjectScript.theCameraScript.titleCamGameObj.camera.WorldToScreenPoint(moreGamesButtonMarker.transform.position);
		tempRect.x = tempVec.x;
		tempRect.y = Screen.height - (tempVec.y);
		// Opens the dashboard when OpenFeint is ready; otherwise tries to initialize it again.
		if(GUI.Button(tempRect, openFeint_tex, blankStyle) && !IsMenuInTransition())
		{
			PlayButtonClickSound();
			
			if(openFeint.isInitialized())
			{
				openFeint.LaunchDashboard();
				
			}
			else
			{
				StartOpenFeint();
			}
		}
	}

	private void DrawAudioButtons(bool drawInLowerLeft)
	{
		// Icons are 10% of the screen width. The lower-left placement is used on the pause screen
		// and the top-center one on About.
		tempRect.width = Screen.width * 0.1f;
		tempRect.height = tempRect.width;
		if(drawInLowerLeft)
		{
			tempRect.x = 10f;
			tempRect.y = Screen.height - tempRect.height;
		}
		else
		{
			tempRect.x = Screen.width * 0.5f - (tempRect.width * 1.2f);
			tempRect.y = 1f;
		}
		
		// The click is handled before the icon is drawn, so the icon changes on the next GUI pass.
		if(BaseObjectScript.mainScript.GetMusicEnabled())
		{
			if(GUI.Button(tempRect, string.Empty, blankStyle))
			{
				BaseObjectScript.mainScript.SetMusicEnabled(false);
				PlayButtonClickSound();
			}
			GUI.DrawTexture(tempRect, musicOn_tex);
		} 
		else 
		{
			if(GUI.Button(tempRect, string.Empty, blankStyle))
			{
				BaseObjectScript.mainScript.SetMusicEnabled(true);
				PlayButtonClickSound();
			}
			GUI.DrawTexture(tempRect, musicOff_tex);
		}
		
		// The sound toggle sits to the right of the music toggle.
		if(drawInLowerLeft)
		{
			tempRect.x = Screen.width * 0.1458f;
			tempRect.y = Screen.height - tempRect.height;
		}
		else
		{
			tempRect.x += tempRect.width * 1.25f;
			tempRect.y = 1f;
		}
		
		if(BaseObjectScript.mainScript.GetSoundEnabled())
		{
			if(GUI.Button(tempRect, string.Empty, blankStyle))
			{
				BaseObjectScript.mainScript.SetSoundEnabled(false);
				PlayButtonClickSound();
			}
			GUI.DrawTexture(tempRect, soundOn_tex);
		} 
		else 
		{
			if(GUI.Button(tempRect, string.Empty, blankStyle))
			{
				BaseObjectScript.mainScript.SetSoundEnabled(true);
				PlayButtonClickSound();
			}
			GUI.DrawTexture(tempRect, soundOff_tex);
		}
	}
	
	
	
	
	private void DrawAboutButtons()
	{
		GUI.BeginGroup(groupPos);
		
		// How To Play and the credits go in the left group; the two name buttons, audio toggles
		// and back button go in the right.
		tempRect.x = groupPos.x + Screen.width * 0.05f;
		tempRect.y = Screen.width * 0.3f;
		tempRect.width = buttonSize.x * 0.9f;
		tempRect.height = buttonSize.y * 0.9f;
		if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
		{
			PlayButtonClickSound();
			// Restarts the fade timer in proportion to the overlay's current alpha.
			fadeTimer = fadeTimerMax * fadeFraction;
			helpCalledFromMainMenu = true;
			helpCalledFromMainGame = false;
			helpMenu = 1;
			
			currentMenu = 19;
			nextMenu = 15;
			
			TitleLogo_Hide(false, true);
		}
		DrawButtonText(tempRect, "How To\nPlay", false);
		
		DrawCopyright();
		DrawWebsiteAndVersion();
		DrawSpecialThanks();
		GUI.EndGroup();
		
		GUI.BeginGroup(groupPos_B);
		
		tempRect.x = groupPos_B.x + Screen.width * 0.68f;
		tempRect.y = Screen.width * 0.1f;
		tempRect.width = buttonSize.x * 1.05f;
		tempRect.height = buttonSize.y;
		if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
		{
			// The two name buttons play the same sound at pitch 1 and 1.1; DrawBackButton restores
			// pitch 1.
			BaseObjectScript.mainScript.SetSoundPitch(1f);
			BaseObjectScript.mainScript.PlayThisSound(4, true);
		}
		DrawButtonText(tempRect, "Jordan\nBlake", false);
		
		tempRect.y += tempRect.height * 1.1f;
		
		if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
		{
			BaseObjectScript.mainScript.SetSoundPitch(1.1f);
			BaseObjectScript.mainScript.PlayThisSound(4, true);
		}
		DrawButtonText(tempRect, "Casey\nMorgan", false);
		
		//back button
		if(DrawBackButton(2))
		{
			TitleLogo_Show(true, false);
		}

		DrawAudioButtons(false);
		
		GUI.EndGroup();
		
		//CHEAT: unlock levels, give no bonus (greedy fingers)
		tempRect.width = levelButtonSize.x * 0.7f;
		// Hidden top-left corner: ten taps unlock every level without bonus badges and reset the
		// counter.
		tempRect.height = levelButtonSize.y * 0.7f;
		tempRect.x = 0;
		tempRect.y = 0;
		if(GUI.Button(tempRect, string.Empty, blankStyle) && !IsMenuInTransition())
		{
			numCheatTouches++;
			if(numCheatTouches == 10)
			{
				numCheatTouches = 0;
				UnlockLevelsCheat(false);
			}
		}
		
		//CHEAT: lose all progress (greediest of fingers)
		tempRect.x = Screen.width - tempRect.width;
		// Hidden top-right corner: when the shared count reaches 10 here every level is locked,
		// and at 30 all saved data is wiped. Taps on both corners add to the same count.
		if(GUI.Button(tempRect, string.Empty, blankStyle) && !IsMenuInTransition())
		{
			numCheatTouches++;
			if(numCheatTouches == 10)
			{
				LockLevelsCheat(false);
			}
			else if(numCheatTouches == 30)
			{
				numCheatTouches = 0;
				LockLevelsCheat(true);
			}
		}

	}

	private void DrawHeadShopLogo()
	{
		// Same two-layer pulsing title as the intro prompt.
		tempRect.width = Screen.width * 0.5f;
		tempRect.height = Screen.width * 0.06f;
		tempRect.x = (Screen.width - tempRect.width) * 0.5f;
		tempRect.y = Screen.height * 0.07f;
		tempLabel = "The Head Shop";
		GUI.color = new Color(0, 0, 0, 0.8f);
		GUI.Label(tempRect, tempLabel, RegularButtonTextStyle);
		tempRect.x -= 2f;
		tempRect.y -= 2f;
		float tempFloat = buttonPulseTime / 1.3f;
		GUI.color = new Color(tempFloat, tempFloat, 0.2f, 1f);
		GUI.Label(tempRect, tempLabel, RegularButtonTextStyle);
		GUI.color = Color.white;
	}


	private void DrawExtrasButtons()
	{
		// Button scale swings between 0.975 and 1.025. The right group uses 2 - bump, so the two
		// unlock buttons pulse in opposite phase: at bump 1.025 the left button is 2.5% larger and
		// the right 2.5% smaller.
		float bump = Mathf.Clamp(buttonPulseTime, 0.975f, 1.025f);
		
		GUI.BeginGroup(groupPos);//-------- head shop --------
		
		DrawHeadShopLogo();//draw 'The Head Shop'
		
		tempRect.width = buttonSize.x * 0.775f;
		tempRect.height = buttonSize.y * 0.65f;
		tempRect.x = groupPos.x + Screen.width * 0.075f;
		tempRect.y = Screen.width * 0.07f;
		// Enemy heads (types 6, 5, 4) on the left and hero heads (3, 2, 1) on the right can be
		// tried on while locked; leaving the shop removes a locked head.
		if(GUI.Button(tempRect, string.Empty, ButtonStyle_A)&& !IsMenuInTransition())
		{
			BaseObjectScript.mainScript.PlayThisSound(2, true);
			BaseObjectScript.theHeadsScript.SetHeadType(6);
		}
		DrawHeadShopButtonText(tempRect, "Werebull");
		if(enemyHeadsUnlocked == 0)
		{
			DrawLockIconForHeads(tempRect);
		}
		
		tempRect.y += tempRect.height * 1.1f;
		if(GUI.Button(tempRect, string.Empty, ButtonStyle_A)&& !IsMenuInTransition())
		{
			BaseObjectScript.mainScript.PlayThisSound(2, true);
			BaseObjectScript.theHeadsScript.SetHeadType(5);
		}
		DrawHeadShopButtonText(tempRect, "Pumpkin");
		if(enemyHeadsUnlocked == 0)
		{
			DrawLockIconForHeads(tempRect);
		}
		
		tempRect.y += tempRect.height * 1.1f;
		if(GUI.Button(tempRect, string.Empty, ButtonStyle_A)&& !IsMenuInTransition())
		{
			BaseObjectScript.mainScript.PlayThisSound(2, true);
			BaseObjectScript.theHeadsScript.SetHeadType(4);
		}
		DrawHeadShopButtonText(tempRect, "Kleer");
		if(enemyHeadsUnlocked == 0)
		{
			DrawLockIconForHeads(tempRect);
		}
		
		// The unlock button appears only while the pack is locked and no spend is pending. With
		// enough points it requests a spend and waits for TapjoyItemUnlockSuccessful; otherwise it
		// opens the offer wall.
		if(enemyHeadsUnlocked <= 0 && !enemyHeadPurchaseRequested && !heroHeadPurchaseRequested)
		{
			tempRect.x += tempRect.width * 0.2f;
			tempRect.y += tempRect.height * 1.1f;
			tempRect.width *= bump;
			tempRect.height *= 1.3f;
			tempRect.height *= bump;
			if(GUI.Button(tempRect, string.Empty, ButtonStyle_A)&& !IsMenuInTransition())
			{
				BaseObjectScript.mainScript.PlayThisSound(11, true);
				
				if(currentTapPoints >= headPackPrice_tapJoyPoints)
				{
					enemyHeadPurchaseRequested = true;
					TapjoyAndroid.spendTapPoints(headPackPrice_tapJoyPoints);
				}
				else
				{
					TapjoyAndroid.showOffers();
					Invoke ("GetTapPoints", 1);//wait a sec then update current TP
				}
			}
			DrawHeadShopButtonText(tempRect, "Unlock\nEnemy\nHeads");
		}
		
		// While a head is worn, a dehead button detaches a copy and clears the head. Otherwise,
		// while a pack is still locked, a button opens the offer wall.
		if((BaseObjectScript.theHeadsScript.IsAnyHeadActive()))
		{
			tempRect.width = buttonSize.x * 0.7f;
			tempRect.height = buttonSize.y * 0.6f;
			tempRect.x = groupPos.x + (Screen.width - tempRect.width) * 0.5f;
			tempRect.y = Screen.height * 0.65f;
			if(GUI.Button(tempRect, string.Empty, ButtonStyle_A)&& !IsMenuInTransition())
			{
				BaseObjectScript.mainScript.PlayThisSound(3, true);
				BaseObjectScript.theHeadsScript.CloneAndDetachHead();
				BaseObjectScript.theHeadsScript.SetHeadType(0);
			}
			DrawHeadShopButtonText(tempRect, "dehead");
		}

		else if(enemyHeadsUnlocked <= 0 || heroHeadsUnlocked <= 0)
		{
			tempRect.width = buttonSize.x * 0.9f;
			tempRect.height = buttonSize.y * 0.8f;
			tempRect.x = groupPos.x + (Screen.width - tempRect.width) * 0.5f;
			tempRect.y = Screen.height * 0.75f;
			if(GUI.Button(tempRect, string.Empty, ButtonStyle_A)&& !IsMenuInTransition())
			{
				PlayButtonClickSound();
				TapjoyAndroid.showOffers();
				Invoke ("GetTapPoints", 1);//wait a sec then update current TP
			}
			DrawHeadShopButtonText(tempRect, "Get Free\nGravy");
		}
		
		
		// The price and balance labels show while either pack is locked.
		if(enemyHeadsUnlocked <= 0 || heroHeadsUnlocked <= 0)
		{
			DrawTapjoyHeadInfo();
		}
		GUI.EndGroup();//--------- end head shop ------------
		
		
		GUI.BeginGroup(groupPos_B);
		tempRect.width = buttonSize.x * 0.725f;
		tempRect.height = buttonSize.y * 0.65f;
		tempRect.x = groupPos_B.x + (Screen.width * 0.925f) - tempRect.width;
		tempRect.y = Screen.width * 0.07f;
		if(GUI.Button(tempRect, string.Empty, ButtonStyle_A)&& !IsMenuInTransition())
		{
			BaseObjectScript.mainScript.PlayThisSound(2, true);
			BaseObjectScript.theHeadsScript.SetHeadType(3);
		}
		DrawHeadShopButtonText(tempRect, "Zombie\nSam");
		if(heroHeadsUnlocked == 0)
		{
			DrawLockIconForHeads(tempRect);
		}
		
		tempRect.y += tempRect.height * 1.1f;
		if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
		{
			BaseObjectScript.mainScript.PlayThisSound(2, true);
			BaseObjectScript.theHeadsScript.SetHeadType(2);
		}
		DrawHeadShopButtonText(tempRect, "Lame\nKnight");
		if(heroHeadsUnlocked == 0)
		{
			DrawLockIconForHeads(tempRect);
		}
		
		tempRect.y += tempRect.height * 1.1f;
		if(GUI.Button(tempRect, string.Empty, ButtonStyle_A)&& !IsMenuInTransition())
		{
			BaseObjectScript.mainScript.PlayThisSound(2, true);
			BaseObjectScript.theHeadsScript.SetHeadType(1);
		}
		DrawHeadShopButtonText(tempRect, "Fork\nParker");
		if(heroHeadsUnlocked == 0)
		{
			DrawLockIconForHeads(tempRect);
		}
		
		
		// The hero unlock button sits under the hero column and is 1.3 times taller.
		tempRect.x += tempRect.width * 0.2f;
		tempRect.y += tempRect.height * 1.1f;
		tempRect.width *= 2f - bump;//inverted bump
		tempRect.height *= 1.3f;
		tempRect.height *= 2f - bump;
		
		if(heroHeadsUnlocked <= 0 && !enemyHeadPurchaseRequested && !heroHeadPurchaseRequested)
		{
			if(GUI.Button(tempRect, string.Empty, ButtonStyle_A)&& !IsMenuInTransition())
			{
				BaseObjectScript.mainScript.PlayThisSound(11, true);
				
				if(currentTapPoints >= headPackPrice_tapJoyPoints)
				{
					heroHeadPurchaseRequested = true;
					TapjoyAndroid.spendTapPoints(headPackPrice_tapJoyPoints);
				}
				else
				{
					TapjoyAndroid.showOffers();
					Invoke ("GetTapPoints", 1);//wait a sec then update current TP
				}
			}
			DrawHeadShopButtonText(tempRect, "Unlock\nHero\nHeads");
		}
		
		if(DrawBackButton(2))
		{
			// Leaving with a head from a locked pack detaches it and shows a message saying why.
			if((BaseObjectScript.theHeadsScript.IsEnemyHeadActive() && enemyHeadsUnlocked <= 0) || (BaseObjectScript.theHeadsScript.IsHeroHeadActive() && heroHeadsUnlocked <= 0))
			{
				AddSystemMessage("To keep your head on you must purchase the head pack");
				BaseObjectScript.theHeadsScript.DetachHead();
			}
			TitleLogo_Show(true, false);
		}
		
		GUI.EndGroup();//---------- end menu controls ------------
		
		// The head's effect text is hidden during slides.
		if(!IsMenuInTransition())
		{
			TextAnchor tempAnchor = MediumTextStyle.alignment;
			MediumTextStyle.alignment = TextAnchor.UpperCenter;
			string tempString = GetHeadDescription();
			Vector2 size = MediumTextStyle.CalcSize(new GUIContent(tempString));
			tempRect.width = size.x;
			tempRect.height = size.y;
			tempRect.x = (Screen.width - tempRect.width) * 0.5f;
			tempRect.y = Screen.height * 0.825f;
			GUI.color = button_shadow_color;
			GUI.Label(tempRect, tempString, MediumTextStyle);
			MediumTextStyle.alignment = tempAnchor;
			GUI.color = Color.white;
		}
	}//end DrawExtrasButtons()
	
	private string GetHeadDescription()
	{
		string tempString = string.Empty;
		// Enemy heads share one description and hero heads another; with no head the string is
		// empty.
		if(BaseObjectScript.theHeadsScript.IsEnemyHeadActive())
		{
			tempString = "While wearing this head\nYour rage meter cools faster";
		}
		else if(BaseObjectScript.theHeadsScript.IsHeroHeadActive())
		{
			tempString = "While wearing this head\nYou can die once and\nStill get a perfect bonus";
		}
		return tempString;
	}

	private void DrawStatsButtons()
	{
		
		GUI.BeginGroup(groupPos);
		
		// One multi-line label lists the saved counts from ComputeStats and the player script's
		// running totals.
		tempRect.width = Screen.width;
		tempRect.height = Screen.height;
		tempRect.x = Screen.width * 0.01f;
		tempRect.y = Screen.height * 0.01f;
		tempLabel = string.Empty;
		tempLabel += "Levels Completed: " + numLevelsFinished;
		tempLabel += "\nBonuses Achieved: " + numBonusesAchieved;
		tempLabel += "\nPerfect Bonuses Achieved: " + numPerfectBonusesAchieved;
		
		tempLabel += "\n\nRun Distance: " + BaseObjectScript.thePlayerScript.GetTotalDistanceRun();
		tempLabel += "\nKamikazes Splattered: " + BaseObjectScript.thePlayerScript.GetTotalDamageTaken();
		tempLabel += "\nRage Explosions: " + BaseObjectScript.thePlayerScript.GetTotalPlayerSuicides();
		tempLabel += "\nPowerups Picked Up: " + BaseObjectScript.thePlayerScript.GetNumPickupsPickedUp();
		
		tempLabel += "\n\nObjects Smashed: " + BaseObjectScript.thePlayerScript.GetNumObstaclesSmashed();
		tempLabel += "\nMissiles Kicked: " + BaseObjectScript.thePlayerScript.GetNumMissilesKicked();
		tempLabel += "\nBombs Booted: " + BaseObjectScript.thePlayerScript.GetNumBombsKicked();
		tempLabel += "\nFrogs Punted: " + BaseObjectScript.thePlayerScript.GetNumPuntablesPunted();
		
		tempLabel += "\nObjects Destroyed By Missiles: " + BaseObjectScript.thePlayerScript.GetNumMissilesHitObstacles();
		tempLabel += "\nMissiles Exploded By Frogs: " + BaseObjectScript.thePlayerScript.GetNumFrogsHitMissiles();
		
		tempLabel += "\n\nDamage Dealt To Sam: " + BaseObjectScript.thePlayerScript.GetNumSamDamageDealt();
		tempLabel += "\nSam Chunked: " + BaseObjectScript.thePlayerScript.GetNumTimesSamChunked();
		
		GUI.Label(tempRect, tempLabel, SmallTextStyle);
		
		
		
		// Here DrawScoreModifier uses its bottom-center layout, because currentButtonSet is 17.
		DrawScoreModifier();
		
		
		GUI.EndGroup();
		
		
		//-------------
		GUI.BeginGroup(groupPos_B);
		
		// Back goes to the main menu when the screen was opened from there, and otherwise to the
		// end screen (18).
		if(statsCalledFromMainMenu)
		{
			if(DrawBackButton(2))
			{
				TitleLogo_Show(true, false);
			}
		}
		else
		{
			DrawBackButton(18);
		}
		
		GUI.EndGroup();
		
	}
	
	private void ComputeStats()
	{
		// Counts story levels 1 to 40 by status: 3 or more finished, 4 or more with bonus, 5
		// perfect. Challenge levels are not counted.
		numLevelsFinished = 0;
		int counter = 1;
		for(; counter < 41; counter++)
		{
			if(PlayerPrefs.GetInt("level" + counter) >= 3)
			{
				numLevelsFinished++;
			}
		}
		
		numBonusesAchieved = 0;
		counter = 1;
		for(; counter < 41; counter++)
		{
			if(PlayerPrefs.GetInt("level" + counter) >= 4)
			{
				numBonusesAchieved++;
			}
		}
		
		numPerfectBonusesAchieved = 0;
		counter = 1;
		for(; counter < 41; counter++)
		{
			if(PlayerPrefs.GetInt("level" + counter) >= 5)
			{
				numPerfectBonusesAchieved++;
			}
		}
		
		
		
		// The player's stat modifiers are recomputed after the counts change.
		BaseObjectScript.thePlayerScript.ComputeStatModifiers();

	}
	
	
	private void DrawLabel_Centered(Rect theRect, string theString, GUIStyle theStyle)
	{
		// Sets UpperCenter for this draw and restores the style's alignment afterwards.
		TextAnchor tempAnchor = theStyle.alignment;
		theStyle.alignment = TextAnchor.UpperCenter;
		GUI.Label(tempRect, theString, theStyle);
		theStyle.alignment = tempAnchor;
	}
	
	
	private void DrawPlayerLevelAndStatPoints()
	{
		tempRect.width = Screen.width * 0.6f;
		tempRect.height = Screen.height * 0.06f;
		tempRect.x = Screen.width * 0.125f;
		tempRect.y = Screen.height * 0.025f;
		
		GUI.color = Color.white;
		GUI.Label(tempRect, "Player Level: " + BaseObjectScript.thePlayerScript.GetPlayerLevel(), MediumTextStyle);
		tempRect.y += tempRect.height;
		GUI.Label(tempRect, "Upgrade Points: " + BaseObjectScript.thePlayerScript.GetStatPoints(), MediumTextStyle);
	}
	
	
	
	private void DrawScoreModifier()
	{
		// The pause menu (button set 16) shows the modifier at the top right; other screens show a
		// two-line block near the bottom.
		if(currentButtonSet == 16)
		{
			// decimal.Round uses banker's rounding at one place, so 1.25 shows as 1.2 and 1.35 as
			// 1.4.
			string tempString = "Score Modifier: " + decimal.Round((decimal)BaseObjectScript.thePlayerScript.GetScoreModifier(), 1) + "x";
			Vector2 size = MediumTextStyle.CalcSize(new GUIContent(tempString));
			tempRect.width = size.x;
			tempRect.height = size.y;
			tempRect.x = Screen.width - (tempRect.width * 1.4f);
			tempRect.y = Screen.height * 0.025f;
			GUI.Label(tempRect, tempString, MediumTextStyle);
			
		}
		else
		{
			tempRect.width = buttonSize.x * 1.25f;
			tempRect.height = buttonSize.y;
			tempRect.x = groupPos.x + (Screen.width - tempRect.width) * 0.6f;
			tempRect.y = Screen.height - (tempRect.height * 1.1f);
			
			GUI.color = button_shadow_color;
			DrawLabel_Centered( tempRect, "Score Modifier:", MediumTextStyle);
			
			tempRect.y += Screen.width * 0.03f;
			DrawLabel_Centered(tempRect , string.Empty + decimal.Round((decimal)BaseObjectScript.thePlayerScript.GetScoreModifier(), 1) + "x", HugeBoinkTextStyle);
			
			GUI.color = Color.white;
		}
	}
	
	private void DrawTapjoyHeadInfo()
	{
		//------------------Draw Tapjoy Cost ------------------
		string tempString = "Head packs cost " + headPackPrice_tapJoyPoints + " gravy";
		// The price goes in the top-left corner and the balance in the bottom-left; the second
		// label reuses the first one's height.
		Vector2 size = MediumTextStyle.CalcSize(new GUIContent(tempString));
		tempRect.width = size.x;
		tempRect.height = size.y;
		tempRect.x = 3;
		tempRect.y = 3;
		
		GUI.color = Color.white;
		GUI.Label(tempRect, tempString, MediumTextStyle);
		
		//ready tp's
		tempString = "Current gravy: " + currentTapPoints;
		size = MediumTextStyle.CalcSize(new GUIContent(tempString));
		tempRect.width = size.x;
		tempRect.y = Screen.height - tempRect.height;
		GUI.Label(tempRect, tempString, MediumTextStyle);
	}
	
	private void DrawPreviewBuildText()
	{
		tempRect.width = Screen.width * 0.7f;
		tempRect.height = Screen.height * 0.3f;
		tempRect.x = Screen.width * 0.7f;
		tempRect.y = Screen.height * 0.6f;
		GUI.color = Color.cyan;
		GUI.Label(tempRect, "*Preview Build*\nActual game utilizes\ntouch controls.", MediumTextStyle);
		GUI.color = Color.white;
	}
	
	private void DrawPressBuildText()
	{
		string tempString = "*Preview Build*";
		Vector2 size = MediumTextStyle.CalcSize(new GUIContent(tempString));
		tempRect.width = size.x;
		tempRect.height = size.y;
		tempRect.x = Screen.width - tempRect.width;
		tempRect.y = Screen.height - tempRect.height;
		GUI.color = Color.cyan;
		GUI.Label(tempRect, tempString, MediumTextStyle);
		GUI.color = Color.white;
	}
	
	private void DrawExperienceLevels()
	{
		// Player XP and the XP still needed for the next level, at the top right.
		tempRect.width = Screen.width * 0.6f;
		tempRect.height = Screen.height * 0.06f;
		tempRect.x = Screen.width * 0.6f;
		tempRect.y = Screen.height * 0.025f;
		
		GUI.color = Color.white;
		GUI.Label(tempRect, "Total XP: " + BaseObjectScript.thePlayerScript.GetPlayerXP(), MediumTextStyle);
		tempRect.y += tempRect.height;
		GUI.Label(tempRect, "Next Level: " + BaseObjectScript.thePlayerScript.GetRemainingXPNeededForNextLevel() + " XP", MediumTextStyle);
	}
	
	private void DrawPauseButtons()
	{
		GUI.BeginGroup(groupPos);
		
		//level description
		tempRect.width = buttonSize.x;
		tempRect.height = buttonSize.y;
		// How To Play and Restart go in the left group; Resume and Quit go in the right, around
		// the center.
		tempRect.x = groupPos.x + ((Screen.width - tempRect.width) * 0.5f) - (tempRect.width * 1.15f);
		tempRect.y = Screen.height * 0.35f;
		if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
		{
			PlayButtonClickSound();
			// With both source flags false, the help screen's Exit returns to the pause menu.
			fadeTimer = fadeTimerMax * fadeFraction;
			helpCalledFromMainMenu = false;
			helpCalledFromMainGame = false;
			helpMenu = 1;
			
			currentMenu = 19;
			nextMenu = 15;
		}
		DrawButtonText(tempRect, "How To\nPlay", false);
		
		tempRect.x += tempRect.width * 1.15f;
		// Restart begins the same level again through StartNewGame.
		if((GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition()) || attackPressedDown)
		{
			PlayButtonClickSound();
			StartNewGame(currentLevelNum, true, false);
			displayMsg = 0;
			buttonClicked = "Restart";
			buttonClickedTimer = 0.3f;
			attackPressedDown = false;
		}
		DrawButtonText(tempRect, "Restart", false);
		
		DrawAudioButtons(true);
		
		DisplayLevelNum();
		DisplayHighScore();
		DisplayObjective();
		
		GUI.EndGroup();
		//----------------------

		
		//right group
		GUI.BeginGroup(groupPos_B);

		//resume button
		tempRect.width = buttonSize.x;
		tempRect.height = buttonSize.y;
		tempRect.x = groupPos_B.x + ((Screen.width - tempRect.width) * 0.5f) + (tempRect.width * 1.15f);
		tempRect.y = Screen.height * 0.35f;
		// Resume also fires on the pause shortcut.
		if((GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition()) || pausePressedDown)
		{
			PlayButtonClickSound();
			SetGamePaused(false);
			buttonClicked = "Resume";
			buttonClickedTimer = 0.3f;
			pausePressedDown = false;
		}
		DrawButtonText(tempRect, "Resume", false);
		
		tempRect.y += tempRect.height * 1.5f;
		
		tempRect.width = buttonSize.x * 0.6f;
		tempRect.height = buttonSize.y * 0.6f;
		tempRect.x = groupPos_B.x + ((Screen.width - tempRect.width) * 0.5f);
		//quit level button
		if((GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition()) || jumpPressedDown)
		{
			PlayButtonClickSound();
			
			// Quit unpauses first, then forces the menu state, slides to the main menu and
			// restores the logos and head.
			SetGamePaused(false);
			BaseObjectScript.mainScript.GoToState(0);
			
			currentMenu = 19;
			nextMenu = 2;
			
			TitleLogo_Show(true, true);
			
			BaseObjectScript.theHeadsScript.ResetHead();
			buttonClicked = "Quit";
			buttonClickedTimer = 0.3f;
			// CancelInvoke with no argument drops every pending Invoke on this object, including
			// the controls screen and the health animator hide.
			CancelInvoke();
			
			LogFlurryEvent(3, currentLevelNum, 0f);
		}
		DrawButtonText(tempRect, "Quit", false);

		DrawScoreModifier();
		
		GUI.EndGroup();
		
	}
	
	
	
	//-------------------------------------------
	private void DrawEndScreenButtons()
	{
		GUI.BeginGroup(groupPos);

		
		// End-screen layout: Main Menu and Stats on the left, Replay and Next Level on the right,
		// all hidden until the tally reaches 11.
		tempRect.width = buttonSize.x * 0.725f;
		tempRect.height = buttonSize.y * 0.65f;
		tempRect.x = groupPos.x + Screen.width * 0.075f;
		tempRect.y = Screen.width * 0.14f;
		int bottomYVal = 0;
		
		if(endScreenTallyCount >= 11)
		{
			
			if((GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition()) || jumpPressedDown)
			{
				PlayButtonClickSound();
				currentMenu = 19;
				nextMenu = 2;
				BaseObjectScript.mainScript.GoToState(0);
				displayMsg = 0;
				
				TitleLogo_Show(true, true);
				buttonClicked = "Main\nMenu";
				buttonClickedTimer = 0.3f;
				jumpPressedDown = false;
			}
			DrawButtonText(tempRect, "Main\nMenu", false);
			
		}
		
		tempRect.y += tempRect.height * 1.25f;
		
		// The social post icon sits below the Stats button at bottomYVal.
		bottomYVal = (int)(tempRect.y + (tempRect.height * 1.3f));
		
		if(endScreenTallyCount >= 11)
		{

			if(GUI.Button(tempRect, string.Empty, ButtonStyle_A)&& !IsMenuInTransition())
			{
				PlayButtonClickSound();
				
				// The stats screen's back button returns here because statsCalledFromMainMenu is
				// false.
				fadeTimer = fadeTimerMax * fadeFraction;
				
				statsCalledFromMainMenu = false;
				
				currentMenu = 19;
				nextMenu = 17;
				
				TitleLogo_Show(false, true);
				buttonClicked = "Stats";
				buttonClickedTimer = 0.3f;
				attackPressedDown = false;
				
				
				ComputeStats();
				
			}
			DrawButtonText(tempRect, "Stats", false);
			
			// LevelFinished sets showSocialNetworkButton to true.
			if(showSocialNetworkButton)
			{
				tempRect.y = bottomYVal;
				tempRect.width = levelButtonSize.x * 0.8f;
				tempRect.height = tempRect.width;
				if(GUI.Button(tempRect, socialPost_tex, blankStyle) && !IsMenuInTransition())
				{
					PlayButtonClickSound();
					PostScoreToSocialNetwork();
				}
			}
		}



		GUI.EndGroup();
		
		
		//--------------------------------------------------------
		GUI.BeginGroup(groupPos_B);

		tempRect.width = buttonSize.x * 0.725f;
		tempRect.height = buttonSize.y * 0.65f;
		tempRect.x = groupPos_B.x + (Screen.width * 0.925f) - tempRect.width;
		tempRect.y = Screen.width * 0.14f;
		
		if(endScreenTallyCount >= 11)
		{
			if((GUI.Button(tempRect, string.Empty, ButtonStyle_A)&& !IsMenuInTransition()) || pausePressedDown)
			{
				StartNewGame(currentLevelNum, true, false);
				displayMsg = 0;
				buttonClicked = "Replay";
				buttonClickedTimer = 0.3f;
				attackPressedDown = false;
			}
			DrawButtonText(tempRect, "Replay", false);
		}

		
		tempRect.y += tempRect.height * 1.25f;
		
		// Next Level is offered for story levels 1 to 39 unless showGetMoreGame is set; level 40
		// and the challenges have none.
		if(currentLevelNum >= 1 && currentLevelNum < 40 && !showGetMoreGame)
		{
			if(endScreenTallyCount >= 11)
			{
				// Resetting endScreenTallyCount hides the end-screen buttons again at once.
				int nextLevelNum = currentLevelNum + 1;
				if((GUI.Button(tempRect, string.Empty, ButtonStyle_A)&& !IsMenuInTransition()) || attackPressedDown)
				{
					StartNewGame(nextLevelNum, true, false);
					displayMsg = 0;
					endScreenTallyCount = 0;
					
					buttonClicked = "Next\nLevel";
					buttonClickedTimer = 0.3f;
					attackPressedDown = false;
				}
				DrawButtonText(tempRect, "Next\nLevel", false);
			}
		}
		
		GUI.EndGroup();
		
		// The result text is hidden during slides.
		if(!IsMenuInTransition())
		{
			DisplayLevelCompleteText();
			DisplayFinalScore(bottomYVal);
		}
	}
	
	//------------------------------
	
	
	private bool DrawBackButton(int menuNum)
	{
		//*************************************** back buttons ***************************************
		bool returnState = false;
		// Back sits in the bottom-right corner. A click starts a slide to menuNum, restores sound
		// pitch 1 and returns true, so the caller can add its own steps.
		tempRect.width = levelButtonSize.x * 0.85f;
		tempRect.height = levelButtonSize.y * 0.85f;
		tempRect.x = Screen.width - (tempRect.width * 1.1f);
		tempRect.y = Screen.height - (tempRect.height * 1.1f);
		if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
		{
			PlayButtonClickSound();
			
			currentMenu = 19;
			nextMenu = menuNum;
			
			BaseObjectScript.mainScript.SetSoundPitch(1f);
			returnState = true;
		}
		DrawButtonText(tempRect, "Back", false);
		
		return returnState;
	}
	
	
	private void DrawButtonText(Rect theRect, string theText, bool isLevelSelector)
	{
		// Labels are not drawn during slides, so only the button graphics move.
		if(IsMenuInTransition())
		{
			return;
		}
		
		GUI.contentColor = button_text_color;
		
		// Both branches use the same style.
		if(isLevelSelector)
		{
			GUI.Label(theRect, theText, RegularButtonTextStyle);
		}
		else
		{
			GUI.Label(theRect, theText, RegularButtonTextStyle);
		}
		
		GUI.contentColor = Color.white;
	}
	
	
	private void DrawHeadShopButtonText(Rect theRect, string theText)
	{
		if(IsMenuInTransition())
		{
			return;
		}
		
		TextAnchor tempAnchor = SmallTextStyle.alignment;
		SmallTextStyle.alignment = TextAnchor.MiddleCenter;
		
		// Head shop labels move 1% of the layout width to the right and 1% of its height up.
		theRect.x += screenWidthMod * 0.01f;
		theRect.y -= screenHeightMod * 0.01f;
		
		GUI.contentColor = button_text_color;
		GUI.Label(theRect, theText, SmallTextStyle);
		
		SmallTextStyle.alignment = tempAnchor;
		GUI.contentColor = Color.white;
	}
	
	
	private void DrawMenuButtonText(Rect theRect, string theText, bool anchorOnRightSide)
	{
		// HugeBoinkTextStyle is shared, so its alignment is restored at the end.
		GUIStyle theStyle = HugeBoinkTextStyle;
		TextAnchor tempAnchor = theStyle.alignment;
		
		if(anchorOnRightSide)
		{
			theStyle.alignment = TextAnchor.UpperRight;
		}
		// A just-clicked label draws text color under shadow color. Otherwise the lower layer
		// pulses with buttonPulseTime and the top layer stays in text color.
		if(buttonClickedTimer > 0f && buttonClicked == theText)
		{
			GUI.contentColor = button_text_color;
		}
		else
		{
			GUI.contentColor = new Color(button_shadow_color.r * buttonPulseTime, button_shadow_color.g * buttonPulseTime, button_shadow_color.b * buttonPulseTime, 1f);
		}
		GUI.Label(theRect, theText, theStyle);
		
		theRect.x -= 2f;
		theRect.y -= 2f;
		if(buttonClickedTimer > 0f && buttonClicked == theText)
		{
			GUI.contentColor = button_shadow_color;
		}
		else
		{
			GUI.contentColor = button_text_color;
		}
		GUI.Label(theRect, theText, theStyle);
		
		GUI.contentColor = Color.white;
		theStyle.alignment = tempAnchor;
	}
	
	//-----------------------
	//***************************
	
	
	
	//******************************* PLAYER ACHIEVEMENT INFO *******************************
	
	
	public void SetPlayerSuicidedThisRound()
	{
		playerSuicidedThisRound = true;
	}
	
	public void SetPlayerWasDamagedThisRound()
	{	
		// With a hero head worn, the first damage report of a round is absorbed and only later
		// reports mark the round as damaged, so a perfect bonus stays possible.
		if(!extraHeadLifeUsed && BaseObjectScript.theHeadsScript.IsHeroHeadActive())
		{
			extraHeadLifeUsed = true;
		}
		else
		{
			playerWasDamagedThisRound = true;
		}
	}
	
	public void SetPlayerDiedThisRound()
	{
		playerDiedThisRound = true;
	}
	
	//*************************************************************************************

	
	private void ChooseNextDemoLevel(int tempLevelNum)
	{
		// Level 14 replays itself; any other number starts level 20.
		if(tempLevelNum == 14)
		{
			StartNewGame(tempLevelNum, true, false);
		}
		else
		{
			StartNewGame(20, true, false);
		}
		
	}
	
	
	private void StartNewGame(int levelNum, bool fromPreviousLevel, bool needToLogoHide)
	{
		// Starts a level: resets the round flags and banners, sets the castle distance and
		// objective for levelNum, and starts the slide into play through menu 20.
		int distance = 500;
		
		playerSuicidedThisRound = false;
		playerWasDamagedThisRound = false;
		playerDiedThisRound = false;
		extraHeadLifeUsed = false;//for hero head hero
		
		drawDebugWindow = false;
		
		showWinBanner = -1;
		showLoseBanner = -1;
		
		SetJumpIconEnabled(true);
		SetAttackIconEnabled(true);
		
		// Starting from the menus resets the princess display; replays and next-level starts keep
		// it.
		if(!fromPreviousLevel)
		{
			princessTimer = princessTimerMax;
			drawPrincess = false;
		}
		
		PlayButtonClickSound();
		
		FadeInBG();

		currentLevelNum = levelNum;
		
		// Distance to the castle per level. -1 marks boss and challenge levels, and numbers not
		// listed, such as 41 and 47, get 1000.
		switch(currentLevelNum)
		{
			case 1:
				distance = 300;
				break;
			case 2:
			case 3:
				distance = 650;
				break;
			case 4:
			case 6:
				distance = 900;
				break;
			case 7:
			case 8:
			case 9:
				distance = 1250;
				break;
			case 11:
			case 12:
				distance = 1500;
				break;
			case 13:
			case 14:
				distance = 1750;
				break;
			case 16:
			case 17:
				distance = 2000;
				break;
			case 18:
				distance = 2250;
				break;
			case 19:
				distance = 2500;
				break;
			
			//------------- jungle ---------------
			case 21:
			case 22:
				distance = 1500;
				break;
			case 23:
			case 24:
				distance = 1700;
				break;
			case 26:
			case 27:
				distance = 1900;
				break;
			case 28:
			case 29:
				distance = 2200;
				break;
			case 31:
			case 32:
				distance = 2500;
				break;
			case 33:
			case 34:
				distance = 2750;
				break;
			case 36:
			case 37:
				distance = 3000;
				break;
			case 38:
			case 39:
				distance = 3500;
				break;
			
			case 5:
			case 10:
			case 15:
			case 20:
			case 25:
			case 30:
			case 35:
			case 40:
			case 42:
			case 43:
			case 44:
			case 45:
			case 46:
				distance = -1;
				break;
			default:
				distance = 1000;
				break;

			//------------------------------------
			
		}
		
		
		
		// Objective type per level: 15 destroy obstacles, 16 punt frogs, 12 kick missiles, 13 boot
		// bombs, 14 boss, and 8, 6, 7 or 9 for the challenges. SetObjectiveTarget gets the
		// required count, or -1 for none.
		switch(currentLevelNum)
		{
			case 1:
				currentScoringType = 15;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(2);
				break;
			case 2:
				currentScoringType = 16;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(15);
				break;
			case 3:
				currentScoringType = 12;       //missiles
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(8);
				break;
			case 4:
				currentScoringType = 13;       //bombs
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(13);
				break;
			case 6:
				currentScoringType = 15;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(12);
				break;
			case 7:
				currentScoringType = 16;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(35);
				break;
			case 8:
				currentScoringType = 12;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(15);
				break;
			case 9:
				currentScoringType = 13;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(23);
				break;
			case 11:
				currentScoringType = 15;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(22);
				break;
			case 12:
				currentScoringType = 16;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(45);
				break;
			case 13:
				currentScoringType = 12;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(45);
				break;
			case 14:
				currentScoringType = 13;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(30);
				break;
			case 16:
				currentScoringType = 15;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(25);
				break;
			case 17:
				currentScoringType = 16;        //punt
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(45);
				break;
			case 18:
				currentScoringType = 12;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(30);
				break;
			case 19:
				currentScoringType = 13;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(45);
				break;
			
			//--------------------- jungle ---------------------
			case 21:
				currentScoringType = 15;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(20);
				break;
			case 22:
				currentScoringType = 16; //punt
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(25);
				break;
			case 23:
				currentScoringType = 12;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(45);
				break;
			case 24:
				currentScoringType = 13;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(30);
				break;
			case 26:
				currentScoringType = 15;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(24);
				break;
			case 27:
				currentScoringType = 16;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(45);
				break;
			case 28:
				currentScoringType = 12;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(30);
				break;
			case 29:
				currentScoringType = 13;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(40);
				break;
			case 31:
				currentScoringType = 15;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(30);
				break;
			case 32:
				currentScoringType = 16;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(60);
				break;
			case 33:
				currentScoringType = 12;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(75);
				break;
			case 34:
				currentScoringType = 13;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(55);
				break;
			case 36:
				currentScoringType = 15;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(36);
				break;
			case 37:
				currentScoringType = 16;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(64);
				break;
			case 38:
				currentScoringType = 12;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(85);
				break;
			case 39:
				currentScoringType = 13;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(85);
				break;
			//----------------------------------
			case 5:
			case 10:
			case 15:
			case 20:
			case 25:
			case 30:
			case 35:
			case 40:
				currentScoringType = 14;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(-1);
				break;
			case 42://Points Challenge
				currentScoringType = 8;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(-1);
				break;
			case 44:
				currentScoringType = 6;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(-1);
				break;
			case 45:
				currentScoringType = 7;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(-1);
				break;
			case 46:
				currentScoringType = 7;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(-1);
				break;
			case 43:
				currentScoringType = 9;
				BaseObjectScript.thePlayerScript.SetObjectiveTarget(-1);
				break;
			
			default:
				currentScoringType = 0;
				// Level 47 and unknown numbers end here with scoring type 0, which
				// DisplayFinalScore treats as nothing to show.
				Debug.LogError("StartNewGame: objective not set, bad level number");
				break;
		}
		
		// Shows the HUD icon that matches the objective type chosen above.
		SetupObjectiveCounterMesh();
		
		
		//-------------
		
		BaseObjectScript.thePlayerScript.SetBonusScore(0);
		// The bonus win score is cleared and then set to 1; DisplayObjective hides the strip while
		// it is 0.
		BaseObjectScript.thePlayerScript.SetBonusWinScore(0);
		int objectiveTarget = 1;
		BaseObjectScript.thePlayerScript.SetBonusWinScore(objectiveTarget);
		BaseObjectScript.theRandomGeneratorScript.SetCastleDistance(distance);
		
		// Menu 20 makes Update slide the buttons out, drain pauseCounter and move to the play
		// state when done.
		currentMenu = 20;
		nextMenu = 0;
		
		if(currentScoringType == 14)//Special Boss Battle - Sam!
		{
			// On boss levels the boss object barks after 2 s.
			BaseObjectScript.theSamScript.Invoke("PlayStartBark", 2f);
		}
		//----------
		
		currentLevelHighScore = PlayerPrefs.GetInt("HighScore" + currentLevelNum);
		
		
		//---------------- new character achieve --------------
		
		highScoreAchieved = false;
		// The end-of-level award flags are cleared for the new round.
		showOldHighScoreAtLevelEnd = false;
		bronzeAchieved = false;
		silverAchieved = false;
		scoreModifierIncreased = false;
		
		
		// Playing a new level (status 1) moves it to status 2, which removes the new badge.
		if(PlayerPrefs.GetInt("level" + currentLevelNum) == 1)
		{
			PlayerPrefs.SetInt("level" + currentLevelNum, 2);
			
		}
		
		
		
		//----------------
		
		BaseObjectScript.theCameraScript.SetCamerasEnabled(true);
		
		// needToLogoHide hides the title; the player logo is hidden whenever it is still visible.
		if(needToLogoHide)
		{
			TitleLogo_Hide(true, false);
		}
		
		if(menuPlayerLogoVisible)
		{
			TitleLogo_Hide(false, true);
		}
		

		if(currentLevelNum == 1)
		{
			// Level 1 opens the controls help 3 s after the start.
			Invoke("ShowControlsScreen", 3f);
		}

		
		
		LogFlurryEvent(1, currentLevelNum, 0f);
	}

	
	
	
	public void LogFlurryEvent(int eventType, int intParam, float floatParam)
	{
		// Nothing is logged unless the HUD script reports Flurry as active.
		if(!BaseObjectScript.theHudScript.IsFlurryActive())
		{
			return;
		}
		
		Dictionary<string, string> logEventParams;
		
		switch(eventType)
		{
			// Event codes: 1 start, 2 finish, 3 quit, 4 damage, 5 death restart and 8 a boss event
			// each send the level number; 6 logo blast and 7 head shop opened send no parameters.
			case 1://start
				logEventParams = new Dictionary<string, string>();
				logEventParams.Add("level", string.Empty + intParam);
				FlurryBinding.logEventWithParameters("StartNewGame", logEventParams, false);
				break;
			case 2://Level Finished Event
				logEventParams = new Dictionary<string, string>();
				logEventParams.Add("level", string.Empty + intParam);
				FlurryBinding.logEventWithParameters("LevelFinished", logEventParams, false);
				break;
			case 3:
				logEventParams = new Dictionary<string, string>();
				logEventParams.Add("level", string.Empty + intParam);
				FlurryBinding.logEventWithParameters("QuitLevel", logEventParams, false);
				break;
			case 4:
				logEventParams = new Dictionary<string, string>();
				logEventParams.Add("level", string.Empty + intParam);
				FlurryBinding.logEventWithParameters("PlayerDamaged", logEventParams, false);
				break;
			case 5:
				logEventParams = new Dictionary<string, string>();
				logEventParams.Add("level", string.Empty + intParam);
				FlurryBinding.logEventWithParameters("PlayerDeathRestart", logEventParams, false);
				break;
			case 8:
				logEventParams = new Dictionary<string, string>();
				logEventParams.Add("level", string.Empty + intParam);
				FlurryBinding.logEventWithParameters("SamTeaBagged", logEventParams, false);
				break;
			case 6:
				FlurryBinding.logEvent("LogoExploded", false);
				break;
			case 7:
				FlurryBinding.logEvent("HeadShopOpened", false);
				break;
			default:
				break;
		}
	}
	
	
	
	private void ShowControlsScreen()
	{
		// Runs only if the game is still in play when the Invoke fires. It then pauses (state 6),
		// opens help from the game at page 1 and hides the HUD.
		if(BaseObjectScript.mainScript.gameState == 1)
		{
			BaseObjectScript.mainScript.GoToState(6);
			currentMenu = 15;
			currentButtonSet = currentMenu;
			helpCalledFromMainMenu = false;
			helpCalledFromMainGame = true;
			helpMenu = 1;
			FadeOutBG();
			BaseObjectScript.theCameraScript.SetHudEnabled(false);
		}
	}
	
	
	//---------------------- level ending frequency modifyers ----------------------
	
	public float ComputePickupFrequencyModifier()
	{
		// Later levels are checked first, so only the highest finished milestone counts. The
		// milestones are levels 4, 13, 23 and 39, the levels for which LevelFinished shows the
		// pickups message.
		if(PlayerPrefs.GetInt("level" + 39) >= 3)
		{
			return 0f;
		}
		else if(PlayerPrefs.GetInt("level" + 23) >= 3)
		{
			return 0.025f;
		}
		else if(PlayerPrefs.GetInt("level" + 13) >= 3)
		{
			return 0.05f;
		}
		else if(PlayerPrefs.GetInt("level" + 4) >= 3)
		{
			return 0.075f;
		}
		return 0.1f;
	}
	
	public float ComputeMaxRageMeterTime()
	{
		
		// Same milestone pattern as the pickup modifier: the highest finished of levels 35, 25, 10
		// and 5 picks the value, and 1.95 s applies before any of them.
		if(PlayerPrefs.GetInt("level" + 35) >= 3)
		{
			return 2.5f;
		}
		else if(PlayerPrefs.GetInt("level" + 25) >= 3)
		{
			return 2.35f;
		}
		else if(PlayerPrefs.GetInt("level" + 10) >= 3)
		{
			return 2.2f;
		}
		else if(PlayerPrefs.GetInt("level" + 5) >= 3)
		{
			return 2.05f;
		}
		return 1.95f;
	}
	
	public float ComputeRageFadeDeltaMin()
	{
		float tempFloat = 0f;
		// An enemy head adds 0.065 to the milestone value; with level 17 finished that gives 0.105
		// + 0.065 = 0.17.
		if(BaseObjectScript.theHeadsScript.IsEnemyHeadActive())
		{
			tempFloat = 0.065f;
		}
		
		if(PlayerPrefs.GetInt("level" + 37) >= 3)
		{
			return 0.13f + tempFloat;
		}
		else if(PlayerPrefs.GetInt("level" + 27) >= 3)
		{
			return 0.115f + tempFloat;
		}
		else if(PlayerPrefs.GetInt("level" + 17) >= 3)
		{
			return 0.105f + tempFloat;
		}
		else if(PlayerPrefs.GetInt("level" + 7) >= 3)
		{
			return 0.095f + tempFloat;
		}
		return 0.085f + tempFloat;
	}
	
	//-------------------------------
	
	public int ComputeMaxHealth()
	{
		// Health grows from 2 as levels 2, 15 and 30 are finished, up to 5.
		if(PlayerPrefs.GetInt("level" + 30) >= 3)
		{
			return 5;
		}
		else if(PlayerPrefs.GetInt("level" + 15) >= 3)
		{
			return 4;
		}
		else if(PlayerPrefs.GetInt("level" + 2) >= 3)
		{
			return 3;
		}
		
		return 2;
	}
	
	//----------------------------
	
	public void AnimateObjectiveCounter()
	{
		// Plays the objective counter's default animation.
		objectiveObj_animator.animation.Play();
	}
	
	//-------
	
	public void UpdateHealthIcons_JustDamaged()
	{
		int healthVal = BaseObjectScript.thePlayerScript.GetHealth();
		
		// After damage, the player's health equals the index of the icon just lost, so the
		// animator is placed on that icon; health 2 animates the third icon.
		if(healthVal >= 0 && healthVal < maxHealthIcons)
		{
			health_icon_animator.GetComponentInChildren<Renderer>().enabled = true;
			health_icon_animator.transform.position = health_icons[healthVal].transform.position;
			health_icon_animator.animation.Play("health_icon_damaged");
		}
		// Cancels only an earlier HideHealthAnimator, so only the latest timer runs and the other
		// pending calls (level 1's controls screen, the balance refresh) still come.
		CancelInvoke("HideHealthAnimator");
		Invoke("HideHealthAnimator", health_icon_animator.animation["health_icon_damaged"].length);
		UpdateHealthIcons();
	}
	
	public void UpdateHealthIcons_JustGainedHealth()
	{
		// The new life's icon index is health - 1.
		int healthVal = BaseObjectScript.thePlayerScript.GetHealth() - 1;
		
		if(healthVal >= 0 && healthVal < maxHealthIcons)
		{
			health_icon_animator.GetComponentInChildren<Renderer>().enabled = true;
			health_icon_animator.transform.position = health_icons[healthVal].transform.position;
			health_icon_animator.animation.Play("health_icon_1up");
		}
		CancelInvoke("HideHealthAnimator");
		Invoke("HideHealthAnimator", health_icon_animator.animation["health_icon_1up"].length);
	}
	
	private void HideHealthAnimator()
	{
		// Hides the animator and redraws the icons from the current health.
		health_icon_animator.GetComponentInChildren<Renderer>().enabled = false;
		UpdateHealthIcons();
	}
	
	public void UpdateHealthIcons()
	{
		int healthVal = BaseObjectScript.thePlayerScript.GetHealth();
		
		int counter = 0;
		// Hides all icons, then shows the first healthVal of them.
		for(; counter < maxHealthIcons; counter++)
		{
			health_icons[counter].renderer.enabled = false;
		}
		
		counter = 0;
		for(; counter < healthVal; counter++)
		{
			health_icons[counter].renderer.enabled = true;
		}
	}
	
	//--------
	public void UpdateRageMeter()
	{
		// The meter scales uniformly in x and y with the rage percentage.
		float percent = BaseObjectScript.thePlayerScript.GetRagePercent();
		explosion_meter.transform.localScale = new Vector3(percent, percent, 1);
	}
	
	//----------------------------------
	
	private void DrawDistanceMeter()
	{
		// The meter disappears once the castle is loaded.
		if(BaseObjectScript.theRandomGeneratorScript.GetIsCastleLoaded())
		{
			return;
		}
		float realDistance = BaseObjectScript.theRandomGeneratorScript.GetCastleDistance();
		
		if(realDistance < 90000f)
		{
			GUIStyle theStyle;
			if(isLargeScreen)
			{
				theStyle = LargeTextStyle;
			}
			else
			{
				theStyle = MediumTextStyle;
			}
			
			TextAnchor tempAnchor = theStyle.alignment;
			theStyle.alignment = TextAnchor.UpperCenter;
			
			if(IsJungleThemeActive())
			{
				GUI.color = new Color(0.9f, 0.9f, 0.15f, 1f);

				tempRect.width = Screen.width * 0.3f;
				tempRect.height = tempRect.width;
				tempRect.y = Screen.height * 0.825f;
				tempRect.x = (Screen.width - tempRect.width) * 0.5f;
			}
			else
			{
				GUI.color = new Color(0.8f, 0.15f, 0.15f, 1f);

				tempRect.width = Screen.width * 0.3f;
				tempRect.height = tempRect.width;
				tempRect.y = Screen.height * 0.825f;
				tempRect.x = (Screen.width - tempRect.width) * 0.5f;
			}

			// Remaining metres are the castle distance minus the player's x position, truncated to
			// an integer.
			int tempInt = (int)(realDistance - BaseObjectScript.thePlayerScript.transform.position.x);
			GUI.Label(tempRect, (tempInt + "m"), theStyle);
			theStyle.alignment = tempAnchor;
			GUI.color = Color.white;
		}
	}
	
	
	private void DrawScore()
	{
		tempLabel = string.Empty + BaseObjectScript.thePlayerScript.GetScore();
		
		Vector2 tempVec = new Vector2(0f, 0f);
		if(isLargeScreen)
		{
			tempVec = LargeTextStyle.CalcSize(new GUIContent(tempLabel));
		}
		else
		{
			tempVec = MediumTextStyle.CalcSize(new GUIContent(tempLabel));
		}
		
		tempRect.width = tempVec.x;
		tempRect.height = tempVec.y;
		// The score sits 60% of the way across the free space.
		tempRect.x = (Screen.width - tempRect.width) * 0.6f;
		tempRect.y = 1f;

		
		GUI.color = Color.white;
		if(isLargeScreen)
		{
			GUI.Label(tempRect, tempLabel, LargeTextStyle);
		}
		else
		{
			GUI.Label(tempRect, tempLabel, MediumTextStyle);
		}
		
		
		
		// A multiplier above 1 shows as "xN" under the score and fades over the last second of
		// combo time; its rect is sized from the score string.
		if(BaseObjectScript.thePlayerScript.GetComboMultiplier() > 1 && BaseObjectScript.thePlayerScript.GetComboTime() > 0f)
		{
			tempRect.y += tempRect.height;
			
			float tempFadeTimer = Mathf.Clamp(BaseObjectScript.thePlayerScript.GetComboTime(), 0f, 1f);
			
			tempVec = HugeBoinkTextStyle.CalcSize(new GUIContent(tempLabel));
			tempRect.width = tempVec.x;
			tempRect.height = tempVec.y;

			tempLabel = "x" + BaseObjectScript.thePlayerScript.GetComboMultiplier();
			GUI.color = new Color(0.95f, 0.1f, 0.1f, tempFadeTimer);
			GUI.Label(tempRect, tempLabel, HugeBoinkTextStyle);
		}
		GUI.color = Color.white;
	}
	
	private void DrawObjectiveCounter()
	{
		// Shows the remaining objective count, or the boss's health on boss levels, beside the HUD
		// marker projected through the HUD camera.
		if(BaseObjectScript.thePlayerScript.GetRemainingObjectiveTarget() > 0 || (currentScoringType == 14 && BaseObjectScript.theSamScript.GetHealth() > 0) )
		{
			if(currentScoringType == 14)
			{
				tempLabel = string.Empty + BaseObjectScript.theSamScript.GetHealth();
			}
			else
			{
				tempLabel = string.Empty + BaseObjectScript.thePlayerScript.GetRemainingObjectiveTarget();
			}
			
			Vector2 tempVec = LargeTextStyle.CalcSize(new GUIContent(tempLabel));
			tempRect.width = tempVec.x;
			tempRect.height = tempVec.y;
			
			
			tempVec = BaseObjectScript.theCameraScript.hudCamGameObj.camera.WorldToScreenPoint(objectiveMarker.transform.position);
			tempRect.x = tempVec.x;
			tempRect.y = Screen.height - tempVec.y - (tempRect.height * 0.5f);
			

			if(IsJungleThemeActive())
			{
				GUI.color = new Color(0.9f, 0.9f, 0.15f, 1f);
			}
			else
			{
				GUI.color = new Color(0.8f, 0.15f, 0.15f, 1f);
			}
			
			GUI.Label(tempRect, tempLabel, LargeTextStyle);
			GUI.color = Color.white;
		}
	}
	
	private void SetupObjectiveCounterMesh()
	{
		// Hides all counter meshes, then shows the one matching currentScoringType. Destroy
		// objectives show the log in the jungle and the cactus in the desert.
		objectiveObj_cactus.renderer.enabled = false;
		objectiveObj_jungleLog.renderer.enabled = false;
		objectiveObj_missile.renderer.enabled = false;
		objectiveObj_bomb.renderer.enabled = false;
		objectiveObj_puntable.renderer.enabled = false;
		objectiveObj_sam.renderer.enabled = false;
		if(currentScoringType == 15)//destroy cactus
		{
			if(IsJungleThemeActive())
			{
				objectiveObj_jungleLog.renderer.enabled = true;
			}
			else
			{
				objectiveObj_cactus.renderer.enabled = true;
			}
		}
		else if(currentScoringType == 12)//kick missiles
		{
			objectiveObj_missile.renderer.enabled = true;
		}
		else if(currentScoringType == 13)//boot bombs
		{
			objectiveObj_bomb.renderer.enabled = true;
		}
		else if(currentScoringType == 16)//punt friends
		{
			objectiveObj_puntable.renderer.enabled = true;
		}
		else if(currentScoringType == 14)//BLOW UP SAM!
		{
			objectiveObj_sam.renderer.enabled = true;
		}
	}
	
	//-------------
	
	public void EnableDamageOverlay()
	{
		drawDamageOverlay = 10;//enable for this number of frames
	}
	
	public void SetAttackIconEnabled(bool enabled)
	{
		drawAttackIcon = enabled;
	}
	
	public void SetJumpIconEnabled(bool enabled)
	{
		drawJumpIcon = enabled;
	}
	
	//--------------
	
	private void DoMainGame()
	{
		DrawDistanceMeter();
		DrawScore();
		DrawObjectiveCounter();
		
		// Banner priority is win, then lose, then the rage warning.
		if(showWinBanner >= 0)
		{
			DrawWinBanner();
		}
		else if(showLoseBanner >= 0)
		{
			DrawLoseBanner();
		}
		else if(BaseObjectScript.thePlayerScript.RageOverloadActive())
		{
			DrawRageWarning();
		}
		
		if(drawJumpIcon || drawAttackIcon)
		{
			// Jump and Attack labels are drawn over button graphics in the bottom corners while
			// the player is alive and has not hit the castle.
			if(!BaseObjectScript.thePlayerScript.IsCastleHit() && BaseObjectScript.thePlayerScript.isDead == false)
			{
				GUI.color = Color.white;
				
				float tempFloat = Mathf.Clamp(buttonPulseTime, 0.975f, 1.025f);
				
				tempRect.width = screenWidthMod * 0.225f * tempFloat;
				tempRect.height = tempRect.width * 0.6f;
				tempRect.y = Screen.height - (tempRect.height * 1.1f);

				
				if(drawJumpIcon)
				{
					tempRect.x = tempRect.width * 0.1f;
					// The button results are not used.
					if(GUI.Button(tempRect, string.Empty, ButtonStyle_A)){};
					DrawButtonText(tempRect, "Jump", false);
				}
				
				if(drawAttackIcon)
				{
					tempRect.x = Screen.width - (tempRect.width * 1.1f);
					if(GUI.Button(tempRect, string.Empty, ButtonStyle_A)){};
					DrawButtonText(tempRect, "Attack", false);
				}
				
			}
		}
		
		// The objective strip shows while its timer is positive.
		if(objectiveDisplayTimer > 0f)
		{
			DisplayObjective();
		}
		
		DrawFloatingScores();
		
		if(drawDamageOverlay > 0)
		{
			GUI.color = new Color(1f, 0.3f, 0.3f, 0.25f);
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), blackSquare_tex);
		}
		GUI.color = Color.white;
	}
	
	//----------
	
	private void DrawFloatingScores()
	{
		// Slots with a negative lifetime are skipped. Each text is drawn in its shadow color, then
		// in its main color one pixel up and left.
		foreach(FloatingScoreInfo fsInfo in floatingTextInfos)
		{
			if(fsInfo.lifetime < 0f)
			{
				continue;
			}
			
			tempRect.width = Screen.width * 0.65f;
			tempRect.height = Screen.width * 0.15f;
			tempRect.x = fsInfo.pos.x;
			tempRect.y = fsInfo.pos.y;
			
			GUI.color = fsInfo.myShadowColor;
			GUI.Label(tempRect, fsInfo.theText, HugeBoinkTextStyle);
			
			
			tempRect.x--;
			tempRect.y--;
			
			GUI.color = fsInfo.myColor;
			GUI.Label(tempRect, fsInfo.theText, HugeBoinkTextStyle);
			
		}
	}
	
	//------------
	
	private void DrawStatsHelpButton()
	{
		// Bottom-left "?" button; a click only plays the click sound.
		tempRect.width = levelButtonSize.x * 0.85f;
		tempRect.height = levelButtonSize.y * 0.85f;
		tempRect.x = tempRect.width * 0.1f;
		tempRect.y = Screen.height - (tempRect.height * 1.1f);
		
		//used for stats
		
		if(GUI.Button(tempRect, string.Empty, ButtonStyle_A) && !IsMenuInTransition())
		{
			PlayButtonClickSound();
		}
		DrawButtonText(tempRect, "?", false);
	}
	
	private void DrawBoostHelpLabel()
	{
		tempRect.width = Screen.width * 0.6f;
		tempRect.height = Screen.width * 0.125f;
		tempRect.x = Screen.width * 0.73f;
		tempRect.y = Screen.width * 0.083f;
		GUI.Label(tempRect, "Number Of\nBoost Uses", SmallTextStyle);
	}
	
	
	private void DrawHelpLabels()
	{
		// Yellow labels mark the touch zones; on the help screen they also mark the rage meter,
		// score and health areas.
		float tempFloat = colorPulsePercent;
		tempFloat = Mathf.Clamp(tempFloat, 0.55f, 0.85f);
		
		GUI.color = button_shadow_color;
		TextAnchor tempAnchor = SmallTextStyle.alignment;
		SmallTextStyle.alignment = TextAnchor.UpperCenter;
		
		//Jump
		tempRect.width = screenWidthMod * 0.5f;
		tempRect.height = screenHeightMod * 0.3f;
		
		tempRect.x = screenWidthMod * 0.2f;
		tempRect.y = screenHeightMod * 0.35f;
		//Jump, DoubleJump
		GUI.Label(tempRect, "Tap this side to:\n  Jump, Double Jump\n  Hold for longer jumps", SmallTextStyle);
		
		//Attack
		tempRect.width = screenWidthMod * 0.5f;
		tempRect.height = screenHeightMod * 0.3f;
		
		tempRect.x = screenWidthMod * 0.2f;
		tempRect.y = screenHeightMod * 0.7f;
		GUI.Label(tempRect, "Tap this side to:\nAttack", SmallTextStyle);
		
		// Menu 15 is the help screen.
		if(currentMenu == 15)
		{
			//Rage Meter, Objective Counter
			tempRect.width = screenWidthMod * 0.5f;
			tempRect.height = screenHeightMod * 0.2f;
			tempRect.x = (screenWidthMod - tempRect.width) * 0.5f;
			tempRect.y = screenHeightMod * 0.75f;
			
			GUI.Label(tempRect, "Rage Meter,\nObjective Counter,\nDistance To Sam", SmallTextStyle);
			
			//Score
			tempRect.x = (screenWidthMod - tempRect.width) * 0.5f;
			tempRect.y = screenHeightMod * 0.1f;
			
			GUI.Label(tempRect, "Score", SmallTextStyle);
			
			//Health
			tempRect.x = (screenWidthMod - tempRect.width) * 0.25f;
			tempRect.y = screenHeightMod * 0.1f;
			
			GUI.Label(tempRect, "Health", SmallTextStyle);
		}
		GUI.color = Color.white;
		SmallTextStyle.alignment = tempAnchor;
	}
	
	//****************************************************
	
	private void DrawThumbs(bool isInGame)
	{
		// Two thumb icons sit either side of center and swap textures each second. The second is
		// drawn with a negative width, which mirrors it horizontally from its right edge.
		tempRect.width = screenWidthMod * 0.2f;
		tempRect.height = tempRect.width;
		tempRect.x = Screen.width* 0.5f - ( tempRect.width );
		if(isInGame)
		{
			tempRect.y = screenHeightMod * 0.125f;
		}
		else
		{
			tempRect.y = Screen.height  - ( tempRect.height*1.5f);
		}
		if(thumbsUp)
		{
			GUI.DrawTexture(tempRect, iphoneThumbDown_tex);
		}
		else
		{
			GUI.DrawTexture(tempRect, iphoneThumbUp_tex);
		}

		tempRect.x =Screen.width* 0.5f + ( tempRect.width);
		tempRect.width = -tempRect.width;
		if(thumbsUp)
		{
			GUI.DrawTexture(tempRect, iphoneThumbUp_tex);
		}
		else
		{
			GUI.DrawTexture(tempRect, iphoneThumbDown_tex);
		}
		GUI.color = Color.white;
	}


	//***********************************************************
	
	private void DoHelpScreen()
	{
		// Draws the background, the current help page and then the help buttons. MediumTextStyle
		// is centered for the page text and restored at the end.
		DrawMenuBackground();
		
		TextAnchor tempAnchor = MediumTextStyle.alignment;
		MediumTextStyle.alignment = TextAnchor.UpperCenter;
		
		// Page 0 reuses the live HUD meter and score, with labels drawn over them.
		if(helpMenu == 0)
		{
			DrawDistanceMeter();
			DrawScore();
			DrawHelpLabels();

		}
		
		else if(helpMenu == 1)
		{//***Menu 1
			
			//***sam
			tempRect.width = screenWidthMod * 0.4f;
			tempRect.height = tempRect.width;
			tempRect.x = (Screen.width - tempRect.width) * 0.65f;
			tempRect.y = Screen.height * 0.5f;
			GUI.DrawTexture(tempRect, sam_tex);
			
			//text
			tempRect.width = screenWidthMod;
			tempRect.height = screenWidthMod * 0.5f;
			tempRect.x = 0;
			tempRect.y = Screen.height * 0.35f;
			tempLabel = "YOU are a Headless Kamikaze...";
			tempLabel += "\n\nYour goal is to chase down Sam and blow him to BFE";
			GUI.Label(tempRect, tempLabel, MediumTextStyle);
		}//***End menu 1
		
		else if(helpMenu == 2)
		{
			DrawThumbs(false);
			tempLabel = "Controls:";
			tempLabel += "\n    -Press the left side of the screen to JUMP and DOUBLE JUMP";
			tempLabel += "\n    -Hold down JUMP to stay airborn longer";
			tempLabel += "\n    -Hold the right side of the screen to ATTACK";
			// The controls page left-aligns its text and centers the block by its measured width.
			MediumTextStyle.alignment = TextAnchor.UpperLeft;
			Vector2 size = MediumTextStyle.CalcSize(new GUIContent(tempLabel));
			tempRect.width = size.x;
			tempRect.height = size.y;
			tempRect.x = (screenWidthMod - size.x) * 0.5f;
			tempRect.y = screenHeightMod * 0.25f;
			if(isLargeScreen)
			{
				GUI.Label(tempRect, tempLabel, MediumTextStyle);
			}
			else
			{
				GUI.Label(tempRect, tempLabel, SmallTextStyle);
			}
		}
		
		
		else if(helpMenu == 3)
		{
			//----------- rage meter image ---------
			tempRect.width = Screen.width * 0.35f;
			tempRect.height = tempRect.width * 0.5f;
			tempRect.x = (Screen.width - tempRect.width) * 0.5f;
			tempRect.y = screenHeightMod - (tempRect.height * 1f);
			GUI.DrawTexture(tempRect, tutorial_RageMeter_tex);
			//-------------------
			
			tempRect.width = screenWidthMod;
			tempRect.height = screenWidthMod * 0.5f;
			tempRect.x = 0;
			tempRect.y = screenHeightMod * 0.35f;
			tempLabel = "Attacking fills up your RAGE METER";
			tempLabel += "\nWhen it fills up all the way you explode and die";
			tempLabel += "\nAt least dying like this is fun!";
			tempLabel += "\nWhen NOT attacking the meter automatically drains";
			GUI.Label(tempRect, tempLabel, MediumTextStyle);
		}
		
		else if(helpMenu == 4)
		{
			//----------- pickups image ---------
			tempRect.width = Screen.width * 0.35f;
			tempRect.height = tempRect.width * 0.5f;
			tempRect.x = (Screen.width - tempRect.width) * 0.5f;
			tempRect.y = screenHeightMod - (tempRect.height * 1.2f);
			GUI.DrawTexture(tempRect, tutorial_Pickups_tex);
			//-------------------
			
			
			tempRect.width = screenWidthMod;
			tempRect.height = screenWidthMod * 0.5f;
			tempRect.x = screenWidthMod * 0.05f;
			tempRect.y = Screen.height * 0.24f;
			tempLabel = "Touch pickups to collect them:";
			tempLabel += "\n    * 1-Ups give you an extra life";
			tempLabel += "\n    * Water cools your rage, emptying the rage meter";
			tempLabel += "\n    * 2x pickups increase your combo score modifier";
			tempLabel += "\n    * Turtles slow you down";
			GUI.Label(tempRect, tempLabel, SmallTextStyle);
		}
		
		else if(helpMenu == 5)
		{
			//----------- obstacles image ---------
			tempRect.width = Screen.width * 0.5f;
			tempRect.height = tempRect.width * 0.25f;
			tempRect.x = (Screen.width - tempRect.width) * 0.5f;
			tempRect.y = screenHeightMod * 0.25f;
			GUI.DrawTexture(tempRect, tutorial_Hazards_tex);
			//-------------------
			
			tempRect.width = screenWidthMod;
			tempRect.height = screenWidthMod * 0.5f;
			tempRect.x = 0;
			tempRect.y = Screen.height * 0.6f;
			tempLabel = "Jump over hazards";
			tempLabel += "\nOr attack them for points";
			GUI.Label(tempRect, tempLabel, MediumTextStyle);
		}
		
		else if(helpMenu == 6)
		{
			//----------- puntables image ---------
			tempRect.width = Screen.width * 0.5f;
			tempRect.height = tempRect.width * 0.25f;
			tempRect.x = (Screen.width - tempRect.width) * 0.5f;
			tempRect.y = screenHeightMod * 0.6f;
			GUI.DrawTexture(tempRect, tutorial_Hazards_tex);
			//-------------------
			
			tempRect.width = screenWidthMod;
			tempRect.height = screenWidthMod * 0.5f;
			tempRect.x = 0;
			tempRect.y = Screen.height * 0.325f;
			tempLabel = "Mutant frogs won't hurt you";
			tempLabel += "\nRun into or attack them for points";
			GUI.Label(tempRect, tempLabel, MediumTextStyle);
		}
		
		else if(helpMenu == 7)
		{
			//----------- bonus image ---------
			tempRect.width = Screen.width * 0.15f;
			tempRect.height = tempRect.width;
			tempRect.x = (Screen.width - tempRect.width) * 0.5f;
			tempRect.y = screenHeightMod * 0.25f;
			GUI.DrawTexture(tempRect, seriousBomb_Triple_tex);
			//-------------------
			
			tempRect.width = screenWidthMod;
			tempRect.height = screenWidthMod * 0.5f;
			tempRect.x = screenWidthMod * 0.05f;
			tempRect.y = Screen.height * 0.5f;
			tempLabel = "Bonus Objectives:";
			tempLabel += "\n    -Each level has a bonus objective";
			tempLabel += "\n    -Meet the requirements to earn huge bonus scores";
			tempLabel += "\n    -Earn a perfect bonus by not taking any damage";
			tempLabel += "\n    -Achieving the bonuses increases your overall score modifier";
			GUI.Label(tempRect, tempLabel, SmallTextStyle);
		}
		GUI.color = Color.white;
		MediumTextStyle.alignment = tempAnchor;
		
		DrawButtons();
	}//end DoHelpScreen()
	
	//************************************************************
	
	private void DoPausedScreen()
	{	
		//--- in game fade out ---
		GUI.color = bgFadeColor;
		GUI.color = Color.white;
		
		
		DrawButtons();
	}
	
	
	//------------------------ GUI TEXT ----------------------
	//----------------- PAUSED SCREEN -----------------------
	private void DisplayLevelNum()
	{
		// Level name at the top left of the pause screen: challenge names for 42 to 47, otherwise
		// "Level: N".
		tempRect.width = Screen.width * 0.5f;
		tempRect.height = 30f;
		tempRect.x = groupPos.x + 10f;
		tempRect.y = 10f;
		GUI.color = Color.white;
		switch(currentLevelNum)
		{
			case 42:
				GUI.Label(tempRect, "Endless: Points Challenge", MediumTextStyle);
				break;
			case 44:
				GUI.Label(tempRect, "Endless: Missile Mayhem", MediumTextStyle);
				break;
			case 45:
				GUI.Label(tempRect, "Endless: Mad Bomber", MediumTextStyle);
				break;
			case 43:
				GUI.Label(tempRect, "Endless: Frog Punt", MediumTextStyle);
				break;
			case 46:
				GUI.Label(tempRect, "Endless: Smash Master", MediumTextStyle);
				break;
			case 47:
				GUI.Label(tempRect, "Long Jump", MediumTextStyle);
				break;
			default:
				GUI.Label(tempRect, "Level: " + currentLevelNum, MediumTextStyle);
				break;
		}
	}
	
	private void DisplayHighScore()
	{
		// High score for the current level, as read in StartNewGame or raised in LevelFinished.
		tempRect.width = 175f;
		tempRect.height = 27f;
		tempRect.x = 10f;
		tempRect.y = Screen.width * 0.067f;
		GUI.Label(tempRect, "High Score: " + currentLevelHighScore, MediumTextStyle);
		
	}
	
	private void DisplayLevelCompleteText()
	{
		// "Level Complete" waits until the buttons are nearly in place.
		if(buttonTimer > 0.1f)
		{
			return;
		}
		
		TextAnchor tempAnchor = HugeBoinkTextStyle.alignment;
		HugeBoinkTextStyle.alignment = TextAnchor.UpperCenter;
		
		float tempFloat = buttonPulseTime / 1.2f;//this pulse is set to operate between 0.8 and 1.2
		GUI.color = new Color(tempFloat, 0.15f, 0.15f, 1f);
		
		string tempString = "Level Complete";
		Vector3 tempVec = HugeBoinkTextStyle.CalcSize(new GUIContent(tempString));
		tempRect.width = tempVec.x;
		tempRect.height = tempVec.y;
		tempRect.x = (Screen.width - tempRect.width) * 0.5f;
		tempRect.y = Screen.height * 0.01f;
		GUI.Label(tempRect, tempString, HugeBoinkTextStyle);
		
		GUI.color = Color.white;
		HugeBoinkTextStyle.alignment = tempAnchor;
	}
	
	private void DrawChallengeDescription()
	{
		tempRect.width = 250f;
		tempRect.height = 30f;
		tempRect.x = groupPos.x + 10f;
		tempRect.y = Screen.height - 25;
		GUI.color = Color.white;
		GUI.Label(tempRect, "Endless Challenge Modes", MediumTextStyle);
	}
	
	private void DrawRageWarning()
	{
		TextAnchor tempAnchor = HugeBoinkTextStyle.alignment;
		HugeBoinkTextStyle.alignment = TextAnchor.UpperCenter;
		
		tempRect.width = Screen.width;
		tempRect.height = Screen.height;
		tempRect.x = (Screen.width - tempRect.width) * 0.5f;
		// The rage warning sits lower on large screens.
		if(isLargeScreen)
		{
			tempRect.y = screenHeightMod * 0.35f;
		}
		else
		{
			tempRect.y = screenHeightMod * 0.2f;
		}
		tempLabel = "Rage Overload!";
		GUI.color = button_text_color;
		GUI.Label(tempRect, tempLabel, HugeBoinkTextStyle);
		
		HugeBoinkTextStyle.alignment = tempAnchor;
	}

	//------------new end screen stuff -------------
	//nums 0-3
	public void ShowWinBanner(int num)
	{
		// Called with 0 to 3 for a specific line. Any other non-negative value shows the fallback,
		// and -1 hides the banner.
		showWinBanner = num;
	}
	
	public void ShowLoseBanner(int num)
	{
		showLoseBanner = num;
	}
	
	
	
	public void DrawWinBanner()
	{
		TextAnchor tempAnchor = HugeBoinkTextStyle.alignment;
		HugeBoinkTextStyle.alignment = TextAnchor.MiddleCenter;
		
		tempRect.width = Screen.width;
		tempRect.height = Screen.height;
		tempRect.x = (Screen.width - tempRect.width) * 0.5f;
		tempRect.y = 0f;
		
		// Boss levels use their own lines. The text is drawn black, then in pulsing yellow two
		// pixels up and left.
		if(currentScoringType == 14)
		{
			if(showWinBanner == 0)
			{
				tempLabel = "You Totally Just\nBlew Up Sam!";
			}
			else if(showWinBanner == 1)
			{
				tempLabel = "Sam Deserved\nThat!";
			}
			else if(showWinBanner == 2)
			{
				tempLabel = "Totally\nRadical!";
			}
			else if(showWinBanner == 3)
			{
				tempLabel = "You Actually\nDid It?!";
			}
			else
			{
				tempLabel = "Sam Go\nBOOOOOM!";
			}
		} 
		else
		{
			if(showWinBanner == 0)
			{
				tempLabel = "Victory\nIs\nYours!";
			}
			else if(showWinBanner == 1)
			{
				tempLabel = "Winning!\nWinning!!\nWinning!!!";
			}
			else if(showWinBanner == 2)
			{
				tempLabel = "You\nTotally\nDid Not Fail!";
			} 
			else if(showWinBanner == 3)
			{
				tempLabel = "Mission\nAccomplished!";
			}
			else
			{
				tempLabel = "You\nRule!";
			}
		}
		
		GUI.color = Color.black;
		
		GUI.Label(tempRect, tempLabel, HugeBoinkTextStyle);
		
		tempRect.x -= 2f;
		tempRect.y -= 2f;
		
		float tempFloat = buttonPulseTime / 1.2f;//this pulse is set to operate between 0.8 and 1.2
		GUI.color = new Color(tempFloat, tempFloat, 0.1f, 1f);
		GUI.Label(tempRect, tempLabel, HugeBoinkTextStyle);
		
		HugeBoinkTextStyle.alignment = tempAnchor;
	}
	
	public void DrawLoseBanner()
	{
		// Lose banners are not drawn on levels 1 and 2.
		if(currentLevelNum < 3)
		{
			return;
		}
		
		TextAnchor tempAnchor = HugeBoinkTextStyle.alignment;
		HugeBoinkTextStyle.alignment = TextAnchor.MiddleCenter;
		
		tempRect.width = Screen.width;
		tempRect.height = Screen.height;
		tempRect.x = (Screen.width - tempRect.width) * 0.5f;
		tempRect.y = 0;
		
		if(currentScoringType == 14)
		{
			if(showLoseBanner == 0)
			{
				tempLabel = "Oops!\nDid Someone\nLose?";
			}
			else if(showLoseBanner == 1)
			{
				tempLabel = "Sam\nWasted\nYou!";
			}
			else if(showLoseBanner == 2)
			{
				tempLabel = "Dear Player,\nI Pwned U!\n-Sam";
			} 
			else if(showLoseBanner == 3)
			{
				tempLabel = "Maybe Your\nFriends Are\nBetter?";
			}
			else
			{
				tempLabel = "Defeated,\nBig Time!";
			}
		} 
		else
		{
			if(showLoseBanner == 0)
			{
				tempLabel = "Kamikaze Deaths:\n" + BaseObjectScript.thePlayerScript.GetTotalDamageTaken();
			}
			else if(showLoseBanner == 1)
			{
				tempLabel = "Did You\nEven Try?";
			}
			else if(showLoseBanner == 2)
			{
				tempLabel = "You\nTotally\nFailed!";
			} 
			else if(showLoseBanner == 3)
			{
				tempLabel = "Mental\nWould Be\nDispleased";
			}
			else
			{
				tempLabel = "At Least\nChunking Is\nKind Of Fun!";
			}
		}
		
		GUI.color = button_shadow_color;
		GUI.Label(tempRect, tempLabel, HugeBoinkTextStyle);
		
		tempRect.x -= 2f;
		tempRect.y -= 2f;
		
		GUI.color = button_text_color;
		GUI.Label(tempRect, tempLabel, HugeBoinkTextStyle);
		
		HugeBoinkTextStyle.alignment = tempAnchor;
	}
	
	//--------------------------------------------------------------------
	
	
	
	public void RestartLevel()
	{
		// Restarting shows the objective strip for 7 s and hides the lose banner.
		SetObjectiveInfoActive();
		showLoseBanner = -1;
	}
	
	private void SetObjectiveInfoActive()
	{
		objectiveDisplayTimer = 7f;
	}
	
	private void DisplayObjective()
	{
		// Not drawn while help is open; with a bonus win score of 0 the strip is turned off.
		if(currentMenu == 15)
		{
			return;
		}
		if(BaseObjectScript.thePlayerScript.GetBonusWinScore() == 0)
		{
			objectiveDisplayTimer = 0;
			return;
		}
		
		bool drawLabel = true;
		string tempString = string.Empty;
		
		// While paused, a shorter centered line is drawn instead.
		if(BaseObjectScript.mainScript.IsGamePaused())
		{
			DisplayObjective_Paused();
		}
		else
		{
			// Challenge types 8 and 9 leave out the level prefix.
			switch(currentScoringType)
			{
				case 5://endless far
					tempString = "Objective: Jump as far as possible";
					break;
				case 8:
					tempString = "Objective: Score as many points as possible";
					drawLabel = false;
					break;
				case 9:
					tempString = "Objective: Punt frogs for points";
					drawLabel = false;
					break;
				case 15:
					if(IsJungleThemeActive())
					{
						tempString = "Bonus Objective: Destroy " + BaseObjectScript.thePlayerScript.GetRemainingObjectiveTarget() + " logs";
					}
					else
					{
						tempString = "Bonus Objective: Destroy " + BaseObjectScript.thePlayerScript.GetRemainingObjectiveTarget() + " cacti";
					}
					break;
				case 12:
					tempString = "Bonus Objective: Kick missiles " + BaseObjectScript.thePlayerScript.GetRemainingObjectiveTarget() + " times";
					break;
				case 13:
					tempString = "Bonus Objective: Boot bombs " + BaseObjectScript.thePlayerScript.GetRemainingObjectiveTarget() + " times";
					break;
				case 16:
					tempString = "Bonus Objective: Punt frogs " + BaseObjectScript.thePlayerScript.GetRemainingObjectiveTarget() + " times";
					break;
				case 14:
					tempString = "Bonus Objective: BLOW UP SAM";
					break;
				default:
					tempString = "Bonus Objective: Beat the level";
					break;
			}
			
			// The strip fades over the last second of objectiveDisplayTimer.
			float tempFade = Mathf.Clamp(objectiveDisplayTimer, 0f, 1f);
			
			GUIStyle tempStyle = MediumTextStyle;
			TextAnchor tempAnchor = tempStyle.alignment;
			tempStyle.alignment = TextAnchor.UpperLeft;
			
			Vector2 size = tempStyle.CalcSize(new GUIContent(tempString));
			tempRect.width = Screen.width;
			tempRect.height = size.y * 1.2f;
			
			tempRect.x = 0;
			// A dark bar crosses the screen at 75% of the layout height. The text is drawn black,
			// then yellow one pixel up and left, and the level prefix takes 15.42% of the screen
			// width.
			tempRect.y = (screenHeightMod * 0.75f) - (size.y * 0.15f);
			GUI.color = new Color(0.1f, 0.1f, 0.1f, tempFade * 0.85f);
			GUI.DrawTexture(tempRect, blackSquare_tex);
			
			tempRect.height = size.y;
			tempRect.x = screenWidthMod * 0.05f;
			tempRect.y = screenHeightMod * 0.75f;
			GUI.color = new Color(0f, 0f, 0f, tempFade);
			
			if(drawLabel)
			{
				if(!BaseObjectScript.mainScript.IsGamePaused())
				{
					GUI.Label(tempRect, "Level " + currentLevelNum, tempStyle);
					tempRect.x += Screen.width * 0.1542f;
				}
				GUI.Label(tempRect, tempString, tempStyle);
				
				if(!BaseObjectScript.mainScript.IsGamePaused())
				{
					tempRect.x -= Screen.width * 0.1542f;
				}
			}
			else
			{
				GUI.Label(tempRect, tempString, tempStyle);
			}
			
			tempRect.x--;
			tempRect.y--;
			
			if(drawLabel)
			{
				GUI.color = new Color(1f, 1f, 1f, tempFade);
				GUI.Label(tempRect, "Level " + currentLevelNum, tempStyle);
				tempRect.x += Screen.width * 0.1542f;
			}
			
			GUI.color = new Color(1f, 1f, 0.3f, tempFade);			
			GUI.Label(tempRect, tempString, tempStyle);
			GUI.color = Color.white;
			
			tempStyle.alignment = tempAnchor;
			
		}
	}
	
	
	private void DisplayObjective_Paused()
	{
		string tempString = string.Empty;
		
		// Maps challenge and story types onto the same short lines; for example, types 6 and 12
		// both read "Kick Missiles".
		switch(currentScoringType)
		{
			case 5:
				tempString = "Objective: Jump Far";
				break;
			case 1:
			case 8:
				tempString = "Objective: Score Lots of Points";
				 break;
			case 10:
			case 15:
				if(IsJungleThemeActive())
				{
					tempString = "Objective: Destroy Logs";
				}
				else
				{
					tempString = "Objective: Destroy Cacti";
				}
				break;
			case 9:
			case 16:
				tempString = "Objective: Punt Frogs";
				break;
			case 6:
			case 12:
				tempString = "Objective: Kick Missiles";
				break;
			case 7:
			case 13:
				tempString = "Objective: Boot Bombs";
				break;
			case 14:
				tempString = "Objective: BLOW UP SAM";
				break;
			default:
				tempString = "Objective: Score Points";
				break;
		}
		//*****************************
		Vector2 size = MediumTextStyle.CalcSize(new GUIContent(tempString));
		tempRect.width = size.x;
		tempRect.height = size.y;
		
		tempRect.x = (Screen.width - tempRect.width) * 0.5f;
		tempRect.y = Screen.height * 0.25f;
		GUI.color = new Color(1f, 1f, 0.3f, 1f);
		
		GUI.Label(tempRect, tempString, MediumTextStyle);
		
		GUI.color = Color.white;
	}
	
	//---------------------------------------------------
	
	private void LaunchFirework()
	{
		// Spawns a copy of the firework prefab at a random screen point, gives it one of five
		// colors and emits one burst with a slightly varied pitch.
		if(fireworkObj != null)
		{
			GameObject tempObj = Instantiate(fireworkObj) as GameObject;
			
			// x spans 10%–90% of the width. y is picked 20%–100% down from the top and flipped
			// into Unity's bottom-up screen space, so bursts stay out of the top fifth of the
			// screen.
			Vector3 tempVec = new Vector3(UnityEngine.Random.Range(Screen.width * 0.1f, Screen.width *	0.9f), UnityEngine.Random.Range(Screen.height * 0.2f, Screen.height), fireworkObj.transform.position.z);
			tempVec.y = Screen.height - tempVec.y;
			
			Vector3 worldVec = BaseObjectScript.theCameraScript.titleCamGameObj.camera.ScreenToWorldPoint(tempVec);
			
			tempObj.transform.position = worldVec;
			
			Color tempColor = Color.white;
			// Five equal bands of the random value pick red, green, blue, yellow or cyan.
			float tempFloat = UnityEngine.Random.value;
			if(tempFloat > 0.8f)
			{
				tempColor = new Color(0.95f, 0.15f, 0.2f, 0.95f);
			}
			else if(tempFloat > 0.6f)
			{
				tempColor = new Color(0.25f, 0.95f, 0.35f, 0.95f);
			}
			else if(tempFloat > 0.4f)
			{
				tempColor = new Color(0.25f, 0.15f, 0.95f, 0.95f);
			}
			else if(tempFloat > 0.2f)
			{
				tempColor = new Color(1f, 1f, 0.15f, 0.95f);
			}
			else
			{
				tempColor = new Color(0.15f, 1f, 1f, 0.95f);
			}
			
			// Overwrites the first five color keys of the particle animator, so the prefab's
			// animator needs at least five.
			ParticleAnimator tempAnimator = tempObj.GetComponent<ParticleAnimator>();
			Color[] tempColorArray = tempAnimator.colorAnimation;
			tempColorArray[0] = tempColor;
			tempColorArray[1] = tempColor;
			tempColorArray[2] = tempColor;
			tempColorArray[3] = tempColor;
			tempColorArray[4] = tempColor;
			
			tempAnimator.colorAnimation = tempColorArray;
			
			tempObj.renderer.material.SetColor("_Color", tempColor);
			tempObj.particleEmitter.Emit();
			
			// The pitch and sound are set on the prefab's audio source.
			fireworkObj.audio.pitch = UnityEngine.Random.Range(0.95f, 1.05f);
			fireworkObj.audio.PlayOneShot(fireworkObj.audio.clip);
		} 
		else
		{
			Debug.LogError("fireworkObj is null");
		}
	}
	
	
	
	
	//---------
	
	private IEnumerator TallyEndScreen()
	{
		//---- setup ----
		float tempSoundPitch = 1.15f;
		
		// End-screen tally coroutine started by LevelFinished. Each loop pass raises
		// endScreenTallyCount by one: 1 to 5 check awards, 7 plays the result sound, 8 counts the
		// score up, 9 launches fireworks, 10 shows the high score and unlock notice, and 11 lets
		// the buttons appear.
		bool awardHit = false;
		
		bool scoreDone = false;
		int numFireworksToShoot = 1;
		
		float scoreWaitTime = 0.2f;
		
		int scoreCounterAmount = 1;
		
		// The tally target includes the bonus only when a story level's objective was met.
		int finalScore = BaseObjectScript.thePlayerScript.GetScore();
		if(!IsChallengeLevelActive() && BaseObjectScript.thePlayerScript.GetRemainingObjectiveTarget() <= 0)
		{
			finalScore = BaseObjectScript.thePlayerScript.GetScorePlusBonus();
		}
		quickTally = false;
		tempFinalScoreCounter = 0;
		
		// Challenge levels start at 7, skipping the award stages.
		if(IsChallengeLevelActive())
		{
			endScreenTallyCount = 7;
		}
		else
		{
			endScreenTallyCount = 0;
		}
		
		bgFadeTallyCount = 0;
		
		
		//---- wait button sound ----
		yield return new WaitForSeconds(1.25f);
		
		// The first 1.25 s lets the finish sound play.
		while(endScreenTallyCount < 11)
		{
			awardHit = false;
			endScreenTallyCount++;
			
			//------------------- start TallyEndScreen Awards -----------------

			if(endScreenTallyCount == 1)
			{
				// Stages 1, 2 and 3 reward a round with no rage deaths, no damage and no full
				// deaths.
				if(!playerSuicidedThisRound)
				{
					awardHit = true;
				}
			} 
			else if(endScreenTallyCount == 2)
			{
				if(!playerWasDamagedThisRound)
				{
					awardHit = true;
				}
			}
			else if(endScreenTallyCount == 3)
			{
				if(!playerDiedThisRound)
				{
					awardHit = true;
				}
			}
			else if(endScreenTallyCount == 4)
			{
				if(!IsChallengeLevelActive() && BaseObjectScript.thePlayerScript.GetRemainingObjectiveTarget() <= 0)
				{
					awardHit = true;
				}
				
				// A perfect bonus also blows up the menu logo at this stage.
				if(silverAchieved)
				{
					BlowUpKamikazeLogo();
				}
			}
			else if(endScreenTallyCount == 5)
			{
				if(scoreModifierIncreased)
				{
					awardHit = true;
				}
			}
			else if(endScreenTallyCount == 7)
			{
				// Stage 7 plays the success or fail sound and waits 0.75 s unless quick mode is
				// on.
				if(!quickTally)
				{
					//play conditional sound here
					if(!IsChallengeLevelActive() && BaseObjectScript.thePlayerScript.GetRemainingObjectiveTarget() <= 0)
					{
						BaseObjectScript.mainScript.PlayThisSound(3, false);
					}
					else
					{
						BaseObjectScript.mainScript.PlayThisSound(28, false);
					}
					
					yield return new WaitForSeconds(0.75f);
				}
			}
			else if(endScreenTallyCount == 8)
			{
				//----------count score
				int fireworkCounter = 0;
				// Each tick adds scoreCounterAmount and stops at finalScore. A score of 100 takes
				// 14 ticks: after 13 the sum is 91, and the 14th reaches 105, which is clamped to
				// 100.
				while(!scoreDone)
				{
					tempFinalScoreCounter += scoreCounterAmount;
					if(tempFinalScoreCounter >= finalScore)
					{
						scoreDone = true;
						tempFinalScoreCounter = finalScore;
					}
					
					// In quick mode no tick waits, so the whole count finishes within one frame.
					if(!quickTally)
					{
						BaseObjectScript.mainScript.SetSoundPitch(tempSoundPitch);
						tempSoundPitch += 0.0025f;
						if(tempSoundPitch > 1.3f)
						{
							tempSoundPitch = 1.3f;
						}
						
						BaseObjectScript.mainScript.PlayThisSound(27, false);
						

	
						yield return new WaitForSeconds(scoreWaitTime);
					}
					
					
					// The wait shrinks by 0.01 s per tick, down to 0.05 s.
					scoreWaitTime -= 0.01f;
					if(scoreWaitTime < 0.05f)
					{
						scoreWaitTime = 0.05f;
					}
					
					
					// The step grows by 1 until it reaches 15, then by 8 to 11 per tick, and by 50
					// per tick once above 250.
					if(scoreCounterAmount > 250)
					{
						scoreCounterAmount += 50;
					}
					else if(scoreCounterAmount < 15)
					{
						scoreCounterAmount ++;
					}
					else
					{
						scoreCounterAmount += UnityEngine.Random.Range(8, 12);
					}
					
					
					fireworkCounter++;
					// && binds tighter than ||, so a firework is added every 11 ticks while at
					// most 3 are queued and every 21 ticks after that, up to 20. Each even count
					// also blows up the logo.
					if(numFireworksToShoot <= 3 && fireworkCounter > 10 || fireworkCounter > 20)
					{
						fireworkCounter = 0;
						numFireworksToShoot++;
						
						if(numFireworksToShoot % 2 == 0)
						{
							BlowUpKamikazeLogo();
						}
						
						
						if(numFireworksToShoot > 20)
						{
							numFireworksToShoot = 20;
						}
					}
					
				}//done counting score
			} 
			else if(endScreenTallyCount == 9)
			{
				// Each firework advances the overlay tint and is followed by a 0.4–0.6 s wait.
				while(numFireworksToShoot > 0)
				{
					bgFadeTallyCount++;
					SetBgFadeColor();
					LaunchFirework();
					numFireworksToShoot--;
					
					yield return new WaitForSeconds(UnityEngine.Random.Range(0.4f, 0.6f));
				}
				
				yield return new WaitForSeconds(0.5f);
			} 
			else if(endScreenTallyCount == 10)
			{
				//show high score achieved
				if(highScoreAchieved || displayMsg != 0)
				{
					// The high score sound plays and the count dips for one frame, so the high
					// score line appears a frame later.
					BaseObjectScript.mainScript.SetSoundPitch(1f);
					BaseObjectScript.mainScript.PlayThisSound(7, false);
					endScreenTallyCount--;
					yield return new WaitForSeconds(0.05f);
					endScreenTallyCount++;
				}
				
				if(displayMsg != 0)
				{
					showNewUnlockMenu = true;
				}
				
				// Waits frame by frame until the Cool button clears showNewUnlockMenu.
				while(showNewUnlockMenu)
				{
					//wait
					yield return new WaitForSeconds(0f);
				}
			}
			
			if(awardHit)
			{
				// Each award raises the tally pitch by 0.05. The count dips for one frame, so the
				// award line appears a frame after its sound, followed by a 0.4 s pause unless
				// quick mode is on.
				tempSoundPitch += 0.05f;
				BaseObjectScript.mainScript.SetSoundPitch(tempSoundPitch);
				BaseObjectScript.mainScript.PlayThisSound(9, false);
				
				
				endScreenTallyCount--;
				yield return new WaitForSeconds(0f);
				endScreenTallyCount++;
				
				if(!quickTally)
				{
					yield return new WaitForSeconds(0.4f);
				}
			}
			
			
			
			//----------------------------- End TallyEndScreen Awards ----------------
			
		}
		
		
		// Stage 10 is held for a second and a final sound unless quick mode is on. Stage 11 then
		// shows the buttons, a negative bgFadeTallyCount keeps the last tint, and pitch returns to
		// 1.
		endScreenTallyCount = 10;
		
		if(!quickTally)
		{
			yield return new WaitForSeconds(1f);
			BaseObjectScript.mainScript.PlayThisSound(8, false);
		}
		
		endScreenTallyCount = 11;
		bgFadeTallyCount = -1;
		BaseObjectScript.mainScript.SetSoundPitch(1f);
	}
	
	//----------------------------
	
	
	private void DisplayFinalScore(int yVal)
	{
		
		
		// Reveals the end-screen text by tally stage: the final score from stage 8, the bonus from
		// 7, the high score from 10, and each award line from its own stage.
		GUI.contentColor = Color.white;
		GUIStyle tempStyle = LargeTextStyle;
		
		// Scoring type 0 (an unknown level) draws nothing.
		if(currentScoringType != 0)
		{
			string tempString = string.Empty;
			Vector2 size = new Vector2(0f, 0f);
			
			TextAnchor tempAnchor;
			
			bool drawBonusReport = false;
			
			
			float tempFloat = buttonPulseTime / 1.3f;//this pulse is set to operate between 0.8 and 1.2
			
			
			// The bonus report shows only for story levels whose objective was met.
			if(!IsChallengeLevelActive() && BaseObjectScript.thePlayerScript.GetRemainingObjectiveTarget() <= 0)
			{
				drawBonusReport = true;
			}
			
			if(isLargeScreen)
			{
				tempStyle = HugeBoinkTextStyle;
			}
			
			tempAnchor = tempStyle.alignment;
			tempStyle.alignment = TextAnchor.UpperCenter;
			
			
			
			//------------------ Score ---------------	
			//---------- final score ---------
			
			tempString = string.Empty;
			
			// The bonus or "No Bonus" line follows, with the objective count except on boss
			// levels.
			if(endScreenTallyCount >= 8)
			{
				tempString += "Final Score: " + tempFinalScoreCounter;
			}
			//-----------
			
			
			
			if(!IsChallengeLevelActive() && endScreenTallyCount >= 7)
			{
				if(drawBonusReport)
				{
					tempString += "\nBonus: " + BaseObjectScript.thePlayerScript.GetBonusScore();
				}
				else
				{
					tempString += "\nNo Bonus: ";
				}
				
				if(currentScoringType != 14)
				{
					tempString += " (" + BaseObjectScript.thePlayerScript.GetObjectiveCounter() + "/" + BaseObjectScript.thePlayerScript.GetObjectiveTarget() + ")";
				}
			}
			
			
			
			if(isLargeScreen)
			{
				tempRect.y = Screen.height * 0.615f;
				
			}
			else
			{
				tempRect.y = Screen.height * 0.64f;
			}
			
			size = tempStyle.CalcSize(new GUIContent(tempString));
			tempRect.width = size.x;
			tempRect.height = size.y;
			
			//*****************
			
			if(isLargeScreen && drawBonusReport)
			{
				// On large screens with a bonus report, the block shifts right.
				tempRect.x = groupPos_B.x + ((Screen.width - tempRect.width) * 0.75f);
			}
			else
			{
				tempRect.x = groupPos_B.x + ((Screen.width - tempRect.width) * 0.55f);
			}
			
			//*****************
			
			
			GUI.color = new Color(1f, 1f, 0.1f, 1f);
			GUI.Label(tempRect, tempString, tempStyle);
			
			tempStyle.alignment = tempAnchor;
			
			
			
			//--------------- new highscore ---------------
			if(endScreenTallyCount >= 10)
			{	
				if(isLargeScreen)
				{
					tempStyle = RegularButtonTextStyle;
				}
				else
				{
					tempStyle = MediumTextStyle;
				}
				
				tempString = string.Empty;
				
				// At most one of these strings is set; with neither flag the label is empty.
				if(highScoreAchieved)
				{
					tempString += "New High Score!";
					GUI.color = new Color(tempFloat, tempFloat, 0.95f, 1f);
				}
				else if(showOldHighScoreAtLevelEnd)
				{
					tempString += "High Score: " + currentLevelHighScore;
					GUI.color = new Color(0.8f, 0.8f, 0.8f, 0.9f);
				}
				
				tempRect.y += tempRect.height * 1f;
				
				size = tempStyle.CalcSize(new GUIContent(tempString));
				
				tempRect.width = size.x;
				tempRect.height = size.y;
				
				
				if(isLargeScreen && drawBonusReport)
				{
					tempRect.x = groupPos_B.x + ((Screen.width - tempRect.width) * 0.65f);
				} 
				else
				{
					tempRect.x = groupPos_B.x + ((Screen.width - tempRect.width) * 0.55f);
				}
				
				
				GUI.Label(tempRect, tempString, tempStyle);
			}
			
			
			
			//---------------- Conditions --------------
			if(!IsChallengeLevelActive() && endScreenTallyCount >= 1)
			{
				if(isLargeScreen)
				{
					tempStyle = RegularButtonTextStyle;
				}
				else
				{
					tempStyle = MediumTextStyle;
				}
				
				tempAnchor = tempStyle.alignment;
				tempStyle.alignment = TextAnchor.LowerLeft;
				tempString = string.Empty;
				// Each line starts with a newline, which leaves the block's first line empty; the
				// awards title below is drawn into that line.
				if(!playerSuicidedThisRound && endScreenTallyCount >= 1)
				{
					tempString += "\n  No Rage Deaths";
				}
				if(!playerWasDamagedThisRound && endScreenTallyCount >= 2)
				{
					tempString += "\n  No Damage Taken";
				}	
				if(!playerDiedThisRound && endScreenTallyCount >= 3)
				{
					tempString += "\n  No Complete Fails";
				}
				
				//-------new bonus objective
				if(drawBonusReport)
				{
					if(endScreenTallyCount >= 4)
					{
						
						if(silverAchieved)
						{
							tempString += "\n  Perfect Bonus!  2x Bonus Score!";
						}
						else if(bronzeAchieved)
						{
							tempString += "\n  Bonus Achieved";
						}
						else
						{
							tempString += "\n  Bonus Achieved";
						}
					}
					
					// Appended to the bonus line without a line break.
					if(scoreModifierIncreased && endScreenTallyCount >= 5)
					{
						tempString += "  Score Modifier Increased!";
					}
				}
				
				
				// The block is drawn only if there is at least one condition or bonus line, and it
				// is anchored to the bottom left.
				if(drawBonusReport || !playerWasDamagedThisRound || !playerDiedThisRound || !playerSuicidedThisRound)
				{
					size = tempStyle.CalcSize(new GUIContent(tempString));
					
					tempRect.width = size.x;
					tempRect.height = size.y;
					
					tempRect.x = groupPos_B.x + 2f;
					tempRect.y = Screen.height - tempRect.height;
					GUI.color = new Color(0.85f, 0.85f, 0.35f, 0.8f);
					GUI.Label(tempRect, tempString, tempStyle);
					
					
					if(IsChallengeLevelActive())
					{
						// Drawn at the same top-left point and one line tall, so with LowerLeft
						// alignment the title lands on the block's empty first line.
						tempString = "Awards:";
					}
					else
					{
						tempString = "Level " + currentLevelNum + " Awards:";
					}
					size = tempStyle.CalcSize(new GUIContent(tempString));
					
					tempRect.width = size.x;
					tempRect.height = size.y;

					GUI.color = new Color(0.85f, 0.3f, 0.3f, 0.8f);
					GUI.Label(tempRect, tempString, tempStyle);
				}
				
				tempStyle.alignment = tempAnchor;
			}
			
			GUI.color = Color.white;
		}
	}//end DisplayFinalScore()
	
	
	public void PlayerLeveledUp()
	{
	}
	
	//---------
	private string GetUnlockMessage()
	{
		string tempString = string.Empty;
		// Codes with no branch, such as 6 and 0, give an empty string.
		if(displayMsg == 1)
		{
			tempString = "By beating this level\n";
			tempString += "You've unlocked an extra kamikaze!";
		}
		else if(displayMsg == 2)
		{
			tempString = "By beating this level\n";
			tempString += "You've increased your rage capacity!";
		}
		else if(displayMsg == 3)
		{
			tempString = "By beating this level\n";
			tempString += "Your rage will cool faster!";
		}
		else if(displayMsg == 4)
		{
			tempString = "By beating this level\n";
			tempString += "Pickups will now appear more often!";
		}
		else if(displayMsg == 7)
		{
			tempString = "By beating this level\n";
			tempString += "You've unlocked the Frog Punt Challenge!";
		}
		else if(displayMsg == 8)//missile mayhem
		{
			tempString = "By beating this level\n";
			tempString += "You've unlocked the Missile Mayhem Challenge!";
		}
		else if(displayMsg == 9)//mad bomber
		{
			tempString = "By beating this level\n";
			tempString += "You've unlocked the Mad Bomber Challenge!";
		}
		else if(displayMsg == 10)
		{
			tempString = "By beating this level\n";
			tempString += "You've unlocked the Smash Master Challenge!";
		}
		else if(displayMsg == 11)
		{
			tempString = "By beating this level\n";
			tempString += "You've unlocked the Long Jump Challenge!";
		}
		else if(displayMsg == 5)
		{
			tempString = "Congratulations! You've made it to the Jungle!";
		}
		else if(displayMsg == 12)
		{
			tempString = "Congratulations! You destroyed the real Sam!";
		}
		return tempString;
	}
	
	//-----------------PAUSED GAME OPTION STUFF
	public void SetGamePaused(bool paused)
	{
		// Pausing is ignored once the castle has been hit.
		if(BaseObjectScript.thePlayerScript.IsCastleHit() == false)
		{
			if(paused)
			{
				// Pausing sets state 6, shows the pause buttons and fades the overlay in; Update
				// then refills pauseCounter and turns the cameras off.
				BaseObjectScript.mainScript.GoToState(6);
				
				currentMenu = 16;
				currentButtonSet = currentMenu;
				
				drawDebugWindow = paused;
				FadeOutBG();
			}
			else if(!paused)
			{
				// Unpausing zeroes the counter, sets state 7 and turns the cameras back on. Update
				// moves to the play state on the next frame, and menu 21 slides the pause buttons
				// out.
				pauseCounter = 0f;
				BaseObjectScript.mainScript.GoToState(7);
				
				drawDebugWindow = paused;
				currentMenu = 21;
				FadeInBG();
				
				BaseObjectScript.theCameraScript.SetCamerasEnabled(true);
			}
		}
	}
	
	
	public void LevelFinished()
	{
		//***********************
		switch(currentLevelNum)
		{
			// Messages are chosen before the level's status is raised, so each shows only on the
			// first finish. The level groups match the milestones in ComputeMaxHealth,
			// ComputeMaxRageMeterTime, ComputeRageFadeDeltaMin and ComputePickupFrequencyModifier.
			case 2:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 1;
				}
				break;
			case 15:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 1;
				}
				break;
			case 30:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 1;
				}
				break;
			
			//-------------
			
			case 5:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 2;
				}
				break;
			case 10:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 2;
				}
				break;
			case 25:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 2;
				}
				break;
			case 35:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 2;
				}
				break;
			case 7:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 3;
				}
				break;
			case 17:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 3;
				}
				break;
			case 27:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 3;
				}
				break;
			case 37:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 3;
				}
				break;
			case 4:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 4;
				}
				break;
			case 13:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 4;
				}
				break;
			case 23:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 4;
				}
				break;
			case 39:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 4;
				}
				break;
			
			//-------------------------------------
			
			case 3:
				// Finishing level 3 unlocks the frog punt challenge (43) as new, once.
				if(PlayerPrefs.GetInt("level" + 43) == 0)
				{
					displayMsg = 7;
					PlayerPrefs.SetInt("level" + 43, 1);
				}
				break;
			case 20:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 5;
				}
				break;
			case 40:
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
				{
					displayMsg = 12;
				}
				break;
			
			default:
				break;
		}
		
		
		
		// The last score starts as the plain score and becomes score plus bonus when the objective
		// is met.
		myLastScore = BaseObjectScript.thePlayerScript.GetScore();
		
		// Statuses only go up: 3 finished, 4 objective met, 5 no damage. scoreModifierIncreased
		// marks any raise to 4 or 5.
		if(PlayerPrefs.GetInt("level" + currentLevelNum) < 3)
		{
			PlayerPrefs.SetInt("level" + currentLevelNum, 3);
			
		}
		
		
		if(!IsChallengeLevelActive() && BaseObjectScript.thePlayerScript.GetRemainingObjectiveTarget() <= 0)//got objective
		{
			if(PlayerPrefs.GetInt("level" + currentLevelNum) < 4)
			{
				scoreModifierIncreased = true;
				PlayerPrefs.SetInt("level" + currentLevelNum, 4);
			}
			
			if(!playerWasDamagedThisRound)//got no damage bonus
			{
				if(PlayerPrefs.GetInt("level" + currentLevelNum) < 5)
				{
					scoreModifierIncreased = true;
					PlayerPrefs.SetInt("level" + currentLevelNum, 5);
				}
			}
			
			//score
			bronzeAchieved = true;
			
			
			// A round without damage doubles the bonus before the total is read.
			if(!playerWasDamagedThisRound)
			{
				silverAchieved = true;
				BaseObjectScript.thePlayerScript.SetBonusScore(BaseObjectScript.thePlayerScript.GetBonusScore() * 2f);
			}
			
			myLastScore = BaseObjectScript.thePlayerScript.GetScorePlusBonus();
		}
		
		// The first score on a level is saved but not announced as new, because highScoreAchieved
		// needs an earlier score above 0.
		if(myLastScore > currentLevelHighScore)
		{
			if(currentLevelHighScore > 0)
			{
				highScoreAchieved = true;
			}
			
			currentLevelHighScore = myLastScore;
			PlayerPrefs.SetInt("HighScore" + currentLevelNum, currentLevelHighScore);
		}
		else
		{
			if(currentLevelHighScore > 0)
			{
				showOldHighScoreAtLevelEnd = true;
			}
		}
		
		// Submission and achievements run after the new high score has been saved.
		SubmitHighScore(currentLevelNum, myLastScore);
		AwardEndOfLevelAchievements(currentLevelNum, silverAchieved);
		
		ComputeStats();
		
		//--------
		if(!IsChallengeLevelActive() && PlayerPrefs.GetInt("level" + (currentLevelNum + 1)) == 0)
		{
			// The next level becomes new if it is locked; for level 40 this writes "level41".
			PlayerPrefs.SetInt("level" + (currentLevelNum + 1), 1);
		}
		
		
		
		// The end screen is set directly, without a slide.
		currentMenu = 18;
		currentButtonSet = currentMenu;
		
		//------
		TitleLogo_Show(false, true);
		BaseObjectScript.mainScript.PlayThisSound(26, true);
		showSocialNetworkButton = true;
		drawPrincess = true;
		
		showWinBanner = -1;
		showLoseBanner = -1;
		
		// Started by name, so StopCoroutine("TallyEndScreen") can end it.
		StartCoroutine("TallyEndScreen");
		
		
		LogFlurryEvent(2, currentLevelNum, 0f);
	}
	
	
	
	//---------------------
	private void SubmitHighScore(int levelNum, int score)
	{
		if(!BaseObjectScript.theLeaderboardScript)
		{
			return;
		}
		
		// For story levels the leaderboard gets the sum of all 40 saved high scores rather than
		// this run's score; highs of 1000 and 2000 with the rest 0 submit 3000. Challenges submit
		// the run's score.
		if(levelNum >= 1 && levelNum <= 40)
		{
			int tempScore = 0;
			for(int i = 1; i <= 40; i++)
			{
				tempScore += PlayerPrefs.GetInt("HighScore" + i);
			}
			score = tempScore;
		}
		
		BaseObjectScript.theLeaderboardScript.SubmitHighScore(levelNum, score);
	}
	
	//--------------------
	private void AwardEndOfLevelAchievements(int levelNum, bool perfectBonus)
	{
		
		// Does nothing without an achievement script.
		if(!BaseObjectScript.theAchievementScript)
		{
			return;
		}
		
		
		switch(levelNum)
		{	
			case 5:
				BaseObjectScript.theAchievementScript.AwardAchievement(0);
				break;
			case 20:
				BaseObjectScript.theAchievementScript.AwardAchievement(2);
				break;
			case 40:
				BaseObjectScript.theAchievementScript.AwardAchievement(5);
				break;
			case 11:
				if(perfectBonus)
				{
					BaseObjectScript.theAchievementScript.AwardAchievement(1);
				}
				break;
			case 24:
				if(perfectBonus)
				{
					BaseObjectScript.theAchievementScript.AwardAchievement(3);
				}
				break;
			case 33:
				if(perfectBonus)
				{
					BaseObjectScript.theAchievementScript.AwardAchievement(4);
				}
				break;
			default:
				break;
		}
		
		
		
		// Achievements 17 and 18 are awarded for levels after 5 finished while the attack or jump
		// icon is still enabled.
		if(drawAttackIcon && levelNum > 5)
		{
			BaseObjectScript.theAchievementScript.AwardAchievement(17);
		}
		
		if(drawJumpIcon && levelNum > 5)
		{
			BaseObjectScript.theAchievementScript.AwardAchievement(18);
		}
	}
	
	//------------------------------------------
	
	private void PlayButtonClickSound()
	{
		// Every button click uses sound 1.
		BaseObjectScript.mainScript.PlayThisSound(1, true);
	}
	
	
	//------------FLOATING SCORE STUFF
	public void AddFloatingText(string theText, Vector2 pos, bool useAltColor)
	{
		// The slot index advances before writing, so the first text goes into slot 1.
		lastFloatingTextPos++;
		if(lastFloatingTextPos > 2)
		{
			lastFloatingTextPos = 0;
		}
		floatingTextInfos[lastFloatingTextPos].theText = theText;
		floatingTextInfos[lastFloatingTextPos].lifetimeMax = 1f;
		
		floatingTextInfos[lastFloatingTextPos].lifetime = floatingTextInfos[lastFloatingTextPos].lifetimeMax;
		
		
		
		// A new text close to another live text (within 10% of the layout width vertically) is
		// moved below it and 10% to the right. With width 960, a new text at y 300 and a live one
		// at y 280 are 20 apart, under 96, so the new text goes to y 376 and x + 96.
		float offsetX = 0f;
		float nextPosY = pos.y;
		
		int counter = 0;
		for(; counter < 3; counter++)
		{
			if(counter == lastFloatingTextPos)
			{
				continue;
			}
			
			if(floatingTextInfos[counter].lifetime > 0 )
			{
				if(Mathf.Abs(floatingTextInfos[counter].pos.y - pos.y) < screenWidthMod * 0.1f)
				{
					
					if(nextPosY < floatingTextInfos[counter].pos.y + screenWidthMod * 0.1f)
					{
						offsetX = screenWidthMod * 0.1f;
						nextPosY = floatingTextInfos[counter].pos.y + screenWidthMod * 0.1f;
					}
				}
			}
		}
		
		floatingTextInfos[lastFloatingTextPos].pos = new Vector2(pos.x + offsetX, nextPosY);
		floatingTextInfos[lastFloatingTextPos].useAltColor = useAltColor;
	}
	
	//----------------- DEBUG DRAWING ---------------------
	private void DrawDebug()
	{
	}
	
	
	private void DrawDebugWindow()
	{
		// Not drawn over help. The slider sets the player's x velocity between 0 and 40 and also
		// sets that value as the minimum forward speed.
		if(currentMenu == 15)
		{
			return;
		}
		Rect tempRect = new Rect(150, 270, 280, 45);
		GUI.Box(tempRect, "Debug");
		
		Rect theRect = new Rect( tempRect.x + 2, tempRect.y + 25, 125, 20);
		Rect theRect2 = new Rect(theRect.x, theRect.y, 150, 20);
		theRect2.x = theRect.x + 135;
		theRect2.y = theRect.y;
		
		
		//------------------ forward speed -----------------
		float tempFloat = GUI.HorizontalSlider(theRect, BaseObjectScript.thePlayerScript.rigidbody.velocity.x, 0f, 40f);

		BaseObjectScript.thePlayerScript.rigidbody.velocity = new Vector3(tempFloat, BaseObjectScript.thePlayerScript.rigidbody.velocity.y, BaseObjectScript.thePlayerScript.rigidbody.velocity.z);
		
		BaseObjectScript.thePlayerScript.SetForwardSpeedMin(tempFloat);
		
		tempLabel = "Speed: " + BaseObjectScript.thePlayerScript.GetForwardSpeedMin();
		GUI.Label(theRect2, tempLabel);
		//---------------------
		
	}//end DrawDebugWindow()


	/// <summary>
	/// Returns false for every type.
	/// </summary>
	public override bool SetValue_Child(int type, float value)
	{
		return false;
	}
}
