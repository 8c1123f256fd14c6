/*
 * Runs the main menu scene: it scales every GUITexture to the screen, staggers the button, camera
 * and board intro animations with Invoke delays, and turns mouse clicks into menu actions. Update
 * sends each mouse-down to MovementControl2 for press feedback and each mouse-up to
 * MovementControl, which hit-tests button screen rects and slides the settings, level-select and
 * store panels in and out with iTween. Level progress lives in PlayerPrefs under
 * gameEnum.LevelsUnlocked, and CheckLevelLocks, the level buttons and the purchase handlers all
 * read or raise it. The store region sets up Google Play in-app billing through Prime31, restores
 * owned products from an inventory query and hides buy buttons for products already owned.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Prime31;

public class menuPage2015 : MonoBehaviour {
	public GameObject mainCam;
	public GameObject heroMenu;

	public GameObject camFirstPos;
	public GameObject camSecondPos;
	public GameObject heroFirstPos;
	public GameObject heroSecondPos;
	
	public GameObject settingsGameObj;
	public GameObject selectLevelGameObj;
	public GameObject StoreGameObject;

	public GUITexture playButton;
	public GUITexture settingsBtn;
	public GUITexture moreGamesBtn;
	public GUITexture StoreBtn;
	public GUITexture acchiveBtn;
	public GUITexture leaderBoardBtn;

	public GUITexture settingsBoard;
	public GUITexture settingsMenu;
	public GUITexture settingsSound;
	public GUITexture settingsMore;
	public GUITexture PromoCode;

	public GUITexture selectLevelBoard;
	public GUITexture selectLevelMenu;
	
	public GUITexture storeBoard;
	public GUITexture storeMenu;
	public GUITexture storeMore;
	public GUITexture storeAdsBuy;
	public GUITexture storeLevelsBuy;

	//Dim
	public GUITexture shadow;
	
	public GUITexture[] Select_Levels;
	public Texture[] UnLock_Levels;
	public Texture[] Lock_Levels;
	/// <summary>
	/// Design resolution that texture pixel sizes are measured against; GuiTextureSizer divides by
	/// these, and because they are floats the ratio keeps its fraction instead of truncating to
	/// zero.
	/// </summary>
	float GUIPageWidth=1330;
	float GUIPageHeight=800;
	private float GUITextureHeight;
	private float GUITextureWidth;
	/// <summary>
	/// Static, so the value outlives Application.LoadLevel; the classic button sets it true and
	/// LoadLevel sets it false before leaving the scene.
	/// </summary>
	public static bool ClassicMode = false;
	public GUITexture loadingTexture;
	public GameObject Board_3D;
	private string TextureSourePath;

	bool mgamesclicked;
	public GUITexture Btn_Classic;
	public GUITexture Ttl_Menu;

	void Start(){


		Time.timeScale =1;
		// On first run this seeds progress at 1, meaning only the first level is open; every lock
		// check below compares against this value.
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
		}

		// Zero-delay Invoke of visibleMenuBtns, which animates the buttons in and moves the camera
		// 5 s later.
		Invoke("visibleMenuBtns",0);
		print("++++++++++++");
		GuiTextureSizer(playButton);
		GuiTextureSizer(settingsBtn);
		GuiTextureSizer(moreGamesBtn);		
		GuiTextureSizer(StoreBtn);
		GuiTextureSizer(acchiveBtn);
		GuiTextureSizer(leaderBoardBtn);

		GuiTextureSizer(settingsBoard);
		GuiTextureSizer(settingsMenu);
		GuiTextureSizer(settingsSound);
		GuiTextureSizer(settingsMore);
		GuiTextureSizer(PromoCode);

		GuiTextureSizer(selectLevelBoard);
		GuiTextureSizer(selectLevelMenu);	

		GuiTextureSizer(storeBoard);
		GuiTextureSizer(storeMenu);	
		GuiTextureSizer(storeMore);	
		GuiTextureSizer(storeAdsBuy);	
		GuiTextureSizer(storeLevelsBuy);	

		GuiTextureSizer(shadow);
		GuiTextureSizer(Btn_Classic);
		GuiTextureSizer(Ttl_Menu);

		// Select_Levels must hold at least ten entries, since this and the click handlers index 0
		// through 9.
		for (int i=0;i<10;i++)
		{
			GuiTextureSizer(Select_Levels[i]);
		}
		// The loading overlay fills the whole screen; it stays inactive until a click that loads a
		// scene switches it on.
		loadingTexture.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		// Time 0 makes the dimming shadow transparent at once; hideMenuBtns later darkens it to
		// 0.45 behind an open panel.
		iTween.FadeTo(shadow.gameObject, iTween.Hash("alpha", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));

		// The camera move starts at 5 s and lasts 2 s, so the board drops at 7 s, just as the
		// camera arrives.
		Invoke("BoardDown",7f);
		CheckLevelLocks();
		// Starts the billing setup; its inventory answer may update PlayerPrefs and hide buy
		// buttons later.
		storePage();

		gameConfigs.mee.runActions(gameConfigs.MENU_page);
	}

	/// <summary>
	/// Swaps each level button texture by progress. Example: with LevelsUnlocked = 3, indices 1 and
	/// 2 (levels 2 and 3) get unlocked textures and indices 3 to 9 get locked ones.
	/// </summary>
	void CheckLevelLocks()
	{
		int lvl = PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);
		print ("J :"+lvl);

		// Starts at 1 because index 0, level one, is always playable and keeps the texture it has
		// in the scene.
		for(int i=1;i<10;i++)
		{
			if(i<lvl)
			{
				Select_Levels[i].gameObject.guiTexture.texture = UnLock_Levels[i];
			}
			else
			{
				Select_Levels[i].gameObject.guiTexture.texture = Lock_Levels[i];
			}
		}
	}

	/// <summary>
	/// The renderer is enabled first so the board is visible during its elastic drop to the fixed
	/// y.
	/// </summary>
	void BoardDown()
	{
		Board_3D.renderer.enabled=true;
		iTween.MoveTo(Board_3D.gameObject,iTween.Hash("y",85.84686,"time",0.8,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
	}

	void visibleMenuBtns()
	{
		print("99999999999999");

		Invoke("showMenuBtns",0);
		Invoke("moveCamToOne",5);
	}

	/// <summary>
	/// Brings the title and main buttons back with staggered delays from 0.2 s to 1.6 s and clears
	/// the dimming; runs at startup and from each panel's back button.
	/// </summary>
	void showMenuBtns()
	{
		iTween.MoveTo(Ttl_Menu.gameObject,iTween.Hash("y",0.5,"time",0.3f,"delay",0.2,"easetype",iTween.EaseType.easeOutQuad));

		iTween.MoveTo(settingsBtn.gameObject,iTween.Hash("y",-311.02,"time",0.3f,"delay",1.4,"isLocal",true,"easetype",iTween.EaseType.easeOutQuad));

		iTween.MoveTo(moreGamesBtn.gameObject,iTween.Hash("y",-311.02,"time",0.3f,"delay",1.6,"isLocal",true,"easetype",iTween.EaseType.easeOutQuad));

		iTween.MoveTo(StoreBtn.gameObject,iTween.Hash("y",-311.02,"time",0.3f,"delay",1.2,"isLocal",true,"easetype",iTween.EaseType.easeOutQuad));

		iTween.MoveTo(acchiveBtn.gameObject,iTween.Hash("x",0.01472661f,"time",0.3f,"delay",0.8,"easetype",iTween.EaseType.easeOutQuad));

		iTween.MoveTo(leaderBoardBtn.gameObject,iTween.Hash("x",0.01472661f,"time",0.3f,"delay",1.0,"easetype",iTween.EaseType.easeOutQuad));
		iTween.MoveTo(Btn_Classic.gameObject,iTween.Hash("y",-310.875f,"time",0.5f,"delay",1.0,"easetype",iTween.EaseType.easeInOutSine,"isLocal",true));

		iTween.ScaleTo(playButton.gameObject,iTween.Hash("x",.035,"y",.060,"time",1f,"delay",1.2,"easetype",iTween.EaseType.easeOutElastic,"isLocal",true));
		iTween.FadeTo(playButton.gameObject,iTween.Hash("alpha",.5,"time",.5f,"delay",1.2,"easetype",iTween.EaseType.easeOutElastic,"isLocal",true));

		iTween.FadeTo(shadow.gameObject, iTween.Hash("alpha", 0, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.linear));
	}

	/// <summary>
	/// Reverses showMenuBtns with no delays so the buttons clear before a panel slides in, and dims
	/// the scene to 0.45 alpha.
	/// </summary>
	void hideMenuBtns()
	{
		iTween.MoveTo(Ttl_Menu.gameObject,iTween.Hash("y",1.5,"time",0.3f,"delay",0.2,"easetype",iTween.EaseType.easeOutQuad));

		iTween.MoveTo(settingsBtn.gameObject,iTween.Hash("y",-312.0f,"time",0.2,"delay",0,"easetype",iTween.EaseType.easeInQuad,"isLocal",true));

		iTween.MoveTo(moreGamesBtn.gameObject,iTween.Hash("y",-312,"time",0.2,"delay",0,"easetype",iTween.EaseType.easeInQuad,"isLocal",true));

		iTween.MoveTo(StoreBtn.gameObject,iTween.Hash("y",-312,"time",0.2,"delay",0,"easetype",iTween.EaseType.easeInQuad,"isLocal",true));
		
		iTween.MoveTo(acchiveBtn.gameObject,iTween.Hash("x",306.1091f,"time",0.2,"delay",0,"easetype",iTween.EaseType.easeInQuad,"isLocal",true));
		
		iTween.MoveTo(leaderBoardBtn.gameObject,iTween.Hash("x",306.1091f,"time",0.2,"delay",0,"easetype",iTween.EaseType.easeInQuad,"isLocal",true));

		iTween.MoveTo(Btn_Classic.gameObject,iTween.Hash("y",-311.17,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeInOutSine,"isLocal",true));

		iTween.ScaleTo(playButton.gameObject,iTween.Hash("x",-.1f,"y",-.1f,"time",0.2f,"delay",0,"easetype",iTween.EaseType.easeInQuad,"isLocal",true));
		
		iTween.FadeTo(playButton.gameObject,iTween.Hash("alpha",0,"time",0.15,"delay",0,"easetype",iTween.EaseType.easeInQuad,"isLocal",true));

		iTween.FadeTo(shadow.gameObject, iTween.Hash("alpha", 0.45f, "time", 0.6f, "delay", 0f, "easetype", iTween.EaseType.linear));
	}

	/// <summary>
	/// Reads the marker's position when called, so moving camFirstPos in the scene changes where
	/// the camera ends up; rotation is set to y = 96.
	/// </summary>
	void moveCamToOne()
	{
		iTween.MoveTo(mainCam.gameObject,iTween.Hash("x",camFirstPos.transform.position.x,"y",camFirstPos.transform.position.y,"z",camFirstPos.transform.position.z,"time",2f,"delay",0.01,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(mainCam.gameObject,iTween.Hash("x",0,"y",96,"z",0,"time",1.8f,"delay",0.01,"easetype",iTween.EaseType.linear));
	}
	
	/// <summary>
	/// Same move toward camSecondPos, but with the punch ease type and a shorter rotation.
	/// </summary>
	void moveCamToTwo()
	{
		iTween.MoveTo(mainCam.gameObject,iTween.Hash("x",camSecondPos.transform.position.x,"y",camSecondPos.transform.position.y,"z",camSecondPos.transform.position.z,"time",2f,"delay",0.01,"easetype",iTween.EaseType.punch));
		iTween.RotateTo(mainCam.gameObject,iTween.Hash("x",0,"y",96,"z",0,"time",1.5f,"delay",0.01,"easetype",iTween.EaseType.linear));
	}

	 /// <summary>
	 /// Maps the texture's design size onto the current screen. Example: a 266 px wide texture on a
	 /// 1920 px screen gives 1920 × (266 / 1330) = 384 px. The texture must be assigned, since its
	 /// width and height are read.
	 /// </summary>
	 void GuiTextureSizer(GUITexture GUITextureName)
	{
		GUITextureName.pixelInset =new Rect(0,0,Screen.width*(GUITextureName.texture.width/GUIPageWidth),Screen.height*(GUITextureName.texture.height/GUIPageHeight));
	}

	/// <summary>
	/// Fades the ten level buttons to 0.5 alpha one after another: delay (i + 10) / 50 gives 0.2 s
	/// for index 0 up to 0.38 s for index 9, 0.02 s apart.
	/// </summary>
	void showLevelButtons()
	{
		for (int i=0;i<10;i++)
		{
			iTween.FadeTo(Select_Levels[i].gameObject,iTween.Hash("alpha",.5,"time",.15,"delay",(i+10)/50f,"easetype",iTween.EaseType.linear,"isLocal",true));
		}
	}

	/// <summary>
	/// Press and release are handled apart, so actions fire on the release position; releasing over
	/// a different button triggers that button rather than the one pressed.
	/// </summary>
	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			MovementControl2 (Input.mousePosition);	
		}

		if (Input.GetMouseButtonUp(0))
		{
			MovementControl (Input.mousePosition);	
		}
	}

	/// <summary>
	/// Gives only visual press feedback and starts no action; every hit test runs independently.
	/// </summary>
	void MovementControl2(Vector2 position)
	{
		if(playButton.GetScreenRect().Contains(position)){
			iTween.PunchScale(playButton.gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
		}
		if(Btn_Classic.GetScreenRect().Contains(position)){
			iTween.PunchScale(Btn_Classic.gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
		}
		if(settingsBtn.GetScreenRect().Contains(position)){
			iTween.PunchScale(settingsBtn.gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
		}
		if(moreGamesBtn.GetScreenRect().Contains(position)){
			iTween.PunchScale(moreGamesBtn.gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
		}
		if(StoreBtn.GetScreenRect().Contains(position)){
			iTween.PunchScale(StoreBtn.gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
		}
		// Index i needs LevelsUnlocked ≥ i + 1, the same rule CheckLevelLocks and MovementControl
		// use, so locked level buttons do not react.
		for (int i=0;i<=9;i++)
		{
			if(Select_Levels[i].GetScreenRect().Contains(position))
			{
				if(i==0)
					iTween.PunchScale(Select_Levels[0].gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
				if(i==1&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=2)
					iTween.PunchScale(Select_Levels[1].gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
				if(i==2&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=3)
					iTween.PunchScale(Select_Levels[2].gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
				if(i==3&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=4)
					iTween.PunchScale(Select_Levels[3].gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
				if(i==4&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=5)
					iTween.PunchScale(Select_Levels[4].gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
				if(i==5&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=6)
					iTween.PunchScale(Select_Levels[5].gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
				if(i==6&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=7)
					iTween.PunchScale(Select_Levels[6].gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
				if(i==7&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=8)
					iTween.PunchScale(Select_Levels[7].gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
				if(i==8&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=9)
					iTween.PunchScale(Select_Levels[8].gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
				if(i==9&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=10)
					iTween.PunchScale(Select_Levels[9].gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
			}
		}
	}

	/// <summary>
	/// Every test below is a separate if, not else-if, so each rect containing the release point
	/// fires its action in turn.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		// Eases the play button back to its resting scale after a press punch; the same call
		// repeats after a play-button hit and at the end.
		iTween.ScaleTo(playButton.gameObject,iTween.Hash("x",.035,"y",.060,"time",1f,"delay",.11,"easetype",iTween.EaseType.easeOutElastic,"isLocal",true));
		if(playButton.GetScreenRect().Contains(position)){
			Debug.Log("this is play button");
			// The level panel slide takes 0.5 s, matching the Invoke delay before the level
			// buttons fade in.
			iTween.MoveTo(selectLevelGameObj.gameObject,iTween.Hash("y",-.07f,"time",.5,"delay",0,"easetype",iTween.EaseType.easeInQuad,"isLocal",true));
			hideMenuBtns();
			Invoke ("showLevelButtons",.5f);
			iTween.ScaleTo(playButton.gameObject,iTween.Hash("x",.035,"y",.060,"time",1f,"delay",.11,"easetype",iTween.EaseType.easeOutElastic,"isLocal",true));
		}
		// The overlay is shown and ClassicMode set before the scene change, so the next scene can
		// read the mode.
		if(Btn_Classic.GetScreenRect().Contains(position)){
			
			loadingTexture.gameObject.SetActive(true);
			menuPage2015.ClassicMode=true;
			Application.LoadLevel("classicmode");
		}
		if(settingsBtn.GetScreenRect().Contains(position)){
			iTween.MoveTo(settingsGameObj.gameObject,iTween.Hash("y",.1,"time",.5,"delay",0.0f,"easetype",iTween.EaseType.easeInQuad,"isLocal",true));	
			Debug.Log("this is settingsBtn button");
			hideMenuBtns();
		}
		if(moreGamesBtn.GetScreenRect().Contains(position)){
			gameConfigs.moreGames();
			Debug.Log("this is moreGamesBtn button");
		}
		if(storeMore.GetScreenRect().Contains(position)){
			gameConfigs.moreGames();
			Debug.Log("this is moreGamesBtn button");
		}
		if(StoreBtn.GetScreenRect().Contains(position)){
			Debug.Log("this is StoreBtn button");
			iTween.MoveTo(StoreGameObject.gameObject,iTween.Hash("y",0.003814697f,"time",.5,"delay",0,"easetype",iTween.EaseType.easeInQuad,"isLocal",true));
			Debug.Log("this is settingsBtn button");
			hideMenuBtns();
		}
		if(acchiveBtn.GetScreenRect().Contains(position)){
			Debug.Log("this is acchiveBtn button");
		}
		if(leaderBoardBtn.GetScreenRect().Contains(position)){
			Debug.Log("this is leaderBoardBtn button");
		}
		// Settings back button: re-applies the level lock textures, then slides the panel to y =
		// 1.434021, the same y the level-select and store back buttons use, and returns the hero,
		// camera and main buttons.
		if(settingsMenu.GetScreenRect().Contains(position)){
			CheckLevelLocks();
			Debug.Log("this is settingsMenu button");
			iTween.MoveTo(settingsGameObj.gameObject,iTween.Hash("y",1.434021f,"time",0.5,"delay",0,"easetype",iTween.EaseType.easeInQuad,"isLocal",true));
			iTween.MoveTo(heroMenu.gameObject,iTween.Hash("x",heroFirstPos.transform.position.x,"y",heroFirstPos.transform.position.y,"z",heroFirstPos.transform.position.z,"time",1f,"delay",0.4,"easetype",iTween.EaseType.linear));
			moveCamToOne();
			showMenuBtns();
		}
		if(settingsMore.GetScreenRect().Contains(position)){
			gameConfigs.moreGames();	
		}
		if(PromoCode.GetScreenRect().Contains(position)){
			print("promo code");
			// Passes the prompt text and the expected code to gameConfigs.mee.usePromoCode, which
			// handles the entry.
			gameConfigs.mee.usePromoCode("Enter Promo Code to unlock all Levels","PROMO2015");
		}
		if(selectLevelMenu.GetScreenRect().Contains(position)){
			Debug.Log("this is selectLevelMenu button");
			iTween.MoveTo(selectLevelGameObj.gameObject,iTween.Hash("y",1.434021f,"time",0.15,"delay",0,"easetype",iTween.EaseType.easeInQuad,"isLocal",true));
			iTween.MoveTo(heroMenu.gameObject,iTween.Hash("x",heroFirstPos.transform.position.x,"y",heroFirstPos.transform.position.y,"z",heroFirstPos.transform.position.z,"time",1f,"delay",0.01,"easetype",iTween.EaseType.linear));
			moveCamToOne();
			showMenuBtns();
			// Fades the level buttons back to zero so showLevelButtons can fade them in next time;
			// delay (0.02 + i) / 60 runs from about 0.0003 s for index 0 to 0.15 s for index 9.
			for (int i=0;i<10;i++)
			{
				iTween.FadeTo(Select_Levels[i].gameObject,iTween.Hash("alpha",0,"time",0.02,"delay",(0.02+i)/60,"easetype",iTween.EaseType.linear,"isLocal",true));
			}
		}
		if(storeMenu.GetScreenRect().Contains(position)){
			Debug.Log("this is storeMenu button");
			iTween.MoveTo(StoreGameObject.gameObject,iTween.Hash("y",1.434021f,"time",0.15,"delay",0,"easetype",iTween.EaseType.easeInQuad,"isLocal",true));
			iTween.MoveTo(heroMenu.gameObject,iTween.Hash("x",heroFirstPos.transform.position.x,"y",heroFirstPos.transform.position.y,"z",heroFirstPos.transform.position.z,"time",1f,"delay",0.01,"easetype",iTween.EaseType.linear));
			moveCamToOne();
			showMenuBtns();
		}
		// Index i loads level i + 1 once LevelsUnlocked ≥ i + 1. Example: index 4 needs at least 5
		// and calls LoadLevel(5); index 0 has no check.
		for (int i=0;i<=9;i++)
		{
			if(Select_Levels[i].GetScreenRect().Contains(position))
			{
				if(i==0){
					loadingTexture.gameObject.SetActive(true);
					Debug.Log("LevelNumbers -1- Is Pressed");	
					LoadLevel(1);
				}
				if(i==1&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=2){
					loadingTexture.gameObject.SetActive(true);
					Debug.Log("LevelNumbers -2- Is Pressed");
					LoadLevel(2);
				}
				if(i==2&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=3){
					loadingTexture.gameObject.SetActive(true);
					Debug.Log("LevelNumbers -3- Is Pressed");
					LoadLevel(3);
				}
				if(i==3&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=4){
					loadingTexture.gameObject.SetActive(true);
					Debug.Log("LevelNumbers -4- Is Pressed");	
					LoadLevel(4);
				}
				if(i==4&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=5){
					loadingTexture.gameObject.SetActive(true);
					Debug.Log("LevelNumbers -5- Is Pressed");
					LoadLevel(5);
				}
				if(i==5&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=6){
					loadingTexture.gameObject.SetActive(true);
					Debug.Log("LevelNumbers -6- Is Pressed");
					LoadLevel(6);
				}
				if(i==6&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=7){
					loadingTexture.gameObject.SetActive(true);
					Debug.Log("LevelNumbers -7- Is Pressed");
					LoadLevel(7);
				}
				if(i==7&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=8){
					loadingTexture.gameObject.SetActive(true);
					Debug.Log("LevelNumbers -8- Is Pressed");
					LoadLevel(8);
				}
				if(i==8&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=9){
					loadingTexture.gameObject.SetActive(true);
					Debug.Log("LevelNumbers -9- Is Pressed");
					LoadLevel(9);
				}
				if(i==9&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=10){
					loadingTexture.gameObject.SetActive(true);
					Debug.Log("LevelNumbers -10- Is Pressed");
					LoadLevel(10);
				}
			}
		}
			
		// The activeInHierarchy check keeps a hidden button, such as one checkLocks turned off
		// after purchase, from starting a purchase.
		if (storeAdsBuy.GetScreenRect().Contains(position) && storeAdsBuy.gameObject.activeInHierarchy) {

			Debug.Log ("this is store ads button");
			// The second argument is the developer payload that the billing library stores with
			// the purchase and returns.
			GoogleIAB.purchaseProduct ("com.integer.appleshooting3d.noads", "payload that gets stored and returned");
			onTimeclick = true; 
		}
			
		if (storeLevelsBuy.GetScreenRect().Contains(position) && storeLevelsBuy.gameObject.activeInHierarchy) {

			Debug.Log ("this is store ads button");
			GoogleIAB.purchaseProduct ("com.integer.appleshooting3d.unlockalllevels", "payload that gets stored and returned");
			onTimeclick = true; 
		}
		iTween.ScaleTo(playButton.gameObject,iTween.Hash("x",.035,"y",.060,"time",1f,"delay",.11,"easetype",iTween.EaseType.easeOutElastic,"isLocal",true));
	}

	/// <summary>
	/// Stores the chosen level under the "Level" key, clears ClassicMode and sets
	/// Loading_RS.levelName, then goes through the "Loading" scene instead of opening the game
	/// scene directly.
	/// </summary>
	void LoadLevel(int levelNo)
	{
		menuPage2015.ClassicMode=false;
		PlayerPrefs.SetInt("Level",levelNo);

		Loading_RS.levelName = "NewGame";

		Application.LoadLevel("Loading");
	}

	/// <summary>
	/// Loops every four seconds or so: wait 3 s, punch the classic and play buttons, wait 1 s, then
	/// start itself again by name.
	/// </summary>
	IEnumerator RecalAnim()
	{
		yield return new WaitForSeconds(3);

		MenuButtonsAnim();

		yield return new WaitForSeconds(1);
		StartCoroutine ("RecalAnim",.1f);
	}

	void MenuButtonsAnim()
	{
		iTween.PunchScale(Btn_Classic.gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0.2,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
		iTween.PunchScale(playButton.gameObject,iTween.Hash("x",-.1,"y",-.2,"time",1,"delay",0,"onComplete","invokeclose","OnCompleteTarget",gameObject,"isLocal",true));
		
		print("Anim Called");
	}
	#region Store Mechanics
	
	
	/// <summary>
	/// Order matters: buy buttons are first hidden from stored PlayerPrefs, then the event handlers
	/// are attached before queryInventory, so the inventory reply reaches
	/// queryInventorySucceededEvent.
	/// </summary>
	void storePage()
	{
		checkLocks();
		string key = string.Empty;
		
		GoogleIAB.init( key );


		// listen for purchasing events

		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;		
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;		

		onTimeclick =false;
		// Both store SKUs are queried together; owned ones come back in the purchases list.
		string[] skus = new string[]
		{"com.integer.appleshooting3d.noads","com.integer.appleshooting3d.unlockalllevels"};
		GoogleIAB.queryInventory( skus );
	}
	
	bool onTimeclick =false;

	
	/// <summary>
	/// Hides a buy button once its product is recorded; the Unity object test skips a reference
	/// that is unassigned. LevelsUnlocked ≥ 10 means every level button is already open.
	/// </summary>
	void checkLocks()
	{	
		if (PlayerPrefs.GetString (gameConfigs.NoAdsDone) == "true" && storeAdsBuy) {
			storeAdsBuy.gameObject.SetActive(false);
		}
	if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 10 && storeLevelsBuy) {
			storeLevelsBuy.gameObject.SetActive(false);
	}	
	}

	/// <summary>
	/// Records the purchased product in PlayerPrefs and hides its button at once; checkLocks then
	/// re-applies both rules.
	/// </summary>
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		onTimeclick =false;
		if (purchase.productId == "com.integer.appleshooting3d.noads") {

			PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
			storeAdsBuy.gameObject.SetActive(false);
		}
		if (purchase.productId == "com.integer.appleshooting3d.unlockalllevels") {
			// Ten is enough to open every level, because the highest index, 9, needs
			// LevelsUnlocked ≥ 10.
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,10);
			storeLevelsBuy.gameObject.SetActive(false);
		}
		
		checkLocks();
	}


	/// <summary>
	/// On failure the inventory is queried again, so a product the account already owns is still
	/// recorded through queryInventorySucceededEvent.
	/// </summary>
	void purchaseFailedEvent( string error, int errorcode )
	{
		onTimeclick =false;
		string[] skus = new string[]
	{
			"com.integer.appleshooting3d.noads",
			"com.integer.appleshooting3d.unlockalllevels"
			};
		GoogleIAB.queryInventory( skus );
	}


	/// <summary>
	/// A failed inventory query changes nothing; buttons keep the state checkLocks gave them from
	/// stored PlayerPrefs.
	/// </summary>
	void queryInventoryFailedEvent( string error )
	{
	}


	/// <summary>
	/// Restores owned products into PlayerPrefs. It only sets values and never clears them, so a
	/// product missing from the list leaves any earlier record in place.
	/// </summary>
	private void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		
		foreach( GooglePurchase pur in purchases )
		{
			if( pur.productId == "com.integer.appleshooting3d.noads" )
			{
				PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
			}
			if( pur.productId == "com.integer.appleshooting3d.unlockalllevels" )
			{
				PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,10);
			}
		}
		checkLocks();
	}


	
	#endregion
}
