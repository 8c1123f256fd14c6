/*
 * Runs the level-complete screen. Start sizes the GUITextures and score text to the screen and
 * animates the panel, stars and share buttons. It then writes this level's fixed score into
 * PlayerPrefs, adds it to the running total and shows both. It also raises the unlocked-level
 * count when the finished level is the furthest reached, and schedules a rating check at 3 s and
 * the level-complete page actions at 2.5 s. Update forwards each mouse release to MovementControl,
 * which maps button hits to scene loads or share calls. Level, Score, TotalScore and the unlocked
 * count are kept in PlayerPrefs, so they persist across scene loads.
 */
using UnityEngine;

public class levelComplete2015 : MonoBehaviour {
	
	public GameObject levelCompleteGameObj;
	public GUITexture LevelCompBoard;
	public GUITexture levelComplMore;
	public GUITexture levelComplMenu;
	public GUITexture levelComplReset;
	public GUITexture levelComplPlay;
	public GUITexture shadow;
	public GUITexture star1;
	public GUITexture star2;
	public GUITexture star3;

	public GUITexture faceBookShare;
	public GUITexture facebookMess;
	public GUITexture whatsapp;
	public GUITexture twitter;

	public GUIText scoreTxt;
	public GUIText totalScoreTxt;

	private float GUITextureHeight;
	private float GUITextureWidth;
	private string TextureSourePath;
	/// <summary>
	/// Nothing in this class reassigns it, so Start always takes the three-star branch, with stars
	/// at 1, 1.5 and 2 s.
	/// </summary>
	private int starsAchieved = 3; // can have vlaues 1,2 or 3
	
	/// <summary>
	/// Reference layout size that GuiTextureSizer divides texture sizes by.
	/// </summary>
	float GUIPageWidth = 1280;
	float GUIPageHeight = 800;
		
	// Use this for initialization
	void Start () {
		// Invoke waits in scaled time, so a timeScale of 0 carried over would stop both delayed
		// calls below.
		Time.timeScale = 1;
		GuiTextureSizer(LevelCompBoard);
		GuiTextureSizer(levelComplMore);
		GuiTextureSizer(levelComplMenu);
		GuiTextureSizer(levelComplReset);
		GuiTextureSizer(levelComplPlay);
		GuiTextureSizer(shadow);
		GuiTextureSizer(faceBookShare);
		GuiTextureSizer(facebookMess);
		GuiTextureSizer(whatsapp);
		GuiTextureSizer(twitter);
		GuiTextureSizer(star1);
		GuiTextureSizer(star2);
		GuiTextureSizer(star3);
		
		
		// Integer division: a 1280-pixel-wide screen gives 1280 / 45 = 28.
		scoreTxt.fontSize = Screen.width/45;
		totalScoreTxt.fontSize = Screen.width/45;
		
		// Slides the panel to local y 100.15 over 0.7 s with no delay.
		iTween.MoveTo(this.levelCompleteGameObj.gameObject, iTween.Hash("y",100.15f, "time", 0.7, "delay",0,"easetype", "easeInQuad","isLocal",true));	
		iTween.FadeTo(this.shadow.gameObject, iTween.Hash("alpha",0.45f, "time", 0.6f, "delay",0.5f,"easetype",iTween.EaseType.linear));	
		
		if(starsAchieved ==1){
			iTween.ScaleTo(this.star1.gameObject, iTween.Hash("x",0, "y",0 , "time", 0.05, "delay",0.3,"easetype", iTween.EaseType.linear));	
			iTween.FadeTo(this.star1.gameObject, iTween.Hash("alpha",0.45f, "time", 0.06f, "delay",0.3f,"easetype",iTween.EaseType.linear));
		}
		else if(starsAchieved==2){
			iTween.ScaleTo(this.star1.gameObject, iTween.Hash("x",0, "y",0 , "time", 0.05, "delay",0.3,"easetype", iTween.EaseType.linear));
			iTween.FadeTo(this.star1.gameObject, iTween.Hash("alpha",0.45f, "time", 0.06f, "delay",0.3f,"easetype", iTween.EaseType.linear));
			iTween.ScaleTo(this.star2.gameObject, iTween.Hash("x",0, "y",0 , "time", 0.05, "delay",0.4,"easetype", iTween.EaseType.linear));
			iTween.FadeTo(this.star2.gameObject, iTween.Hash("alpha",0.45f, "time", 0.06f, "delay",0.4f,"easetype", iTween.EaseType.linear));
		}
		else{
			iTween.ScaleTo(this.star1.gameObject, iTween.Hash("x",0, "y",0 , "time", 0.2, "delay",1,"easetype", iTween.EaseType.linear));	
			iTween.FadeTo(this.star1.gameObject, iTween.Hash("alpha",0.45f, "time", 0.2f, "delay",1f,"easetype", iTween.EaseType.linear));
			iTween.ScaleTo(this.star2.gameObject, iTween.Hash("x",0, "y",0 , "time", 0.2, "delay",1.5,"easetype", iTween.EaseType.linear));
			iTween.FadeTo(this.star2.gameObject, iTween.Hash("alpha",0.45f, "time", 0.2f, "delay",1.5f,"easetype", iTween.EaseType.linear));
			iTween.ScaleTo(this.star3.gameObject, iTween.Hash("x",0, "y",0 , "time", 0.2, "delay",2f, "easetype", iTween.EaseType.linear));
			iTween.FadeTo(this.star3.gameObject, iTween.Hash("alpha",0.45f, "time", 0.2f, "delay",2 ,"easetype", iTween.EaseType.linear));
		}
		
		// LoadScore must run first, because the next line reads the Score it writes. For example,
		// TotalScore 5000 on level 4 gets Score 3000 and becomes 8000. Every run of Start adds
		// Score again, so finishing the same level twice counts it twice.
		LoadScore();
		PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")+PlayerPrefs.GetInt("Score"));
		scoreTxt.text=""+PlayerPrefs.GetInt("Score");
		totalScoreTxt.text=""+PlayerPrefs.GetInt("TotalScore");
		
		// Both Invoke calls find their methods by name; renaming RateCheck or callRunActionsLC
		// needs these strings changed too.
		Invoke("RateCheck",3f);
		
		UnLockLevel();
		ShareBtnssIN();
		
		Invoke("callRunActionsLC",2.5f);
	}
	
	void callRunActionsLC(){
		
		print ("Ad is Here");
		gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
	}
	
	/// <summary>
	/// All four share buttons slide together to local y 0.02 over 0.7 s after a 0.5 s delay.
	/// </summary>
	void ShareBtnssIN(){
		
		iTween.MoveTo(this.faceBookShare.gameObject, iTween.Hash("y",0.02f, "time", 0.7, "delay",0.5, "easetype", "easeInQuad","isLocal",true));
		iTween.MoveTo(this.twitter.gameObject, iTween.Hash("y",0.02f, "time", 0.7, "delay",0.5, "easetype", "easeInQuad","isLocal",true));
		iTween.MoveTo(this.facebookMess.gameObject, iTween.Hash("y",0.02f, "time", 0.7, "delay",0.5, "easetype", "easeInQuad","isLocal",true));
		iTween.MoveTo(this.whatsapp.gameObject, iTween.Hash("y",0.02f, "time", 0.7, "delay",0.5, "easetype", "easeInQuad","isLocal",true));
		
	}
	
	/// <summary>
	/// Raises the unlocked count by one only when the finished level is at or past it. Finishing
	/// level 3 with 3 unlocked stores 4; replaying level 2 with 4 unlocked changes nothing.
	/// </summary>
	void UnLockLevel(){
		if(PlayerPrefs.GetInt("Level")>=PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)){
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)+1);
		}
	}
	
	/// <summary>
	/// Only levels 2, 5 and 7 call the static SHOWRATING method on the Android plugin class; every
	/// other level does nothing.
	/// </summary>
	void RateCheck(){
		print ("Rating is Here");
		if(PlayerPrefs.GetInt("Level")==2){
			
			AndroidJavaObject MyPluginClass =new AndroidJavaClass("com.example.passmsg.MainActivity");
			MyPluginClass.CallStatic("SHOWRATING");
		}
		if(PlayerPrefs.GetInt("Level")==5){
			
			AndroidJavaObject MyPluginClass =new AndroidJavaClass("com.example.passmsg.MainActivity");
			MyPluginClass.CallStatic("SHOWRATING");
		}
		if(PlayerPrefs.GetInt("Level")==7){
			
			AndroidJavaObject MyPluginClass =new AndroidJavaClass("com.example.passmsg.MainActivity");
			MyPluginClass.CallStatic("SHOWRATING");
		}
		
	}
	
	/// <summary>
	/// Maps the level number to a fixed score, from 1000 at level 1 to 6000 at level 10. Level 0 or
	/// any number above 10 falls to the default of 1000.
	/// </summary>
	void LoadScore(){
		switch(PlayerPrefs.GetInt("Level")){
		case 1:
			PlayerPrefs.SetInt("Score",1000);
			break;
		case 2:
			PlayerPrefs.SetInt("Score",2000);
			break;
		case 3:
			PlayerPrefs.SetInt("Score",2000);
			break;
		case 4:
			PlayerPrefs.SetInt("Score",3000);
			break;
		case 5:
			PlayerPrefs.SetInt("Score",3000);
			break;
		case 6:
			PlayerPrefs.SetInt("Score",4000);
			break;
		case 7:
			PlayerPrefs.SetInt("Score",4000);
			break;
		case 8:
			PlayerPrefs.SetInt("Score",4000);
			break;
		case 9:
			PlayerPrefs.SetInt("Score",5000);
			break;
		case 10:
			PlayerPrefs.SetInt("Score",6000);
			break;
		default:
			PlayerPrefs.SetInt("Score",1000);
			break;
		}
	}

	
	
	void Update () {
		// Acts only on button release, at the mouse's screen position in pixels.
		if(Input.GetMouseButtonUp(0)){
			MovementControl(Input.mousePosition);
		}
	}
	
	/// <summary>
	/// The checks are independent ifs, so one click over overlapping rectangles would run every
	/// matching action.
	/// </summary>
	void MovementControl(Vector2 position){
		if(levelComplMore.GetScreenRect().Contains(position))
		{
			gameConfigs.moreGames();
			print ("this is levelComplMore button");
		}

		
		if(levelComplMenu.GetScreenRect().Contains(position))
		{
			print ("this is levelComplMenu button");
			Application.LoadLevel("Menu_AS2015");
		}
		
		// In normal mode this goes through LoadLevel with the current Level, which rewrites the
		// same number and loads NewGame.
		if(levelComplReset.GetScreenRect().Contains(position))
		{
			print ("this is levelComplReset button");
			// Replay reloads the same level, or classic mode again when that is on.
			if(menuPage2015.ClassicMode)
				Application.LoadLevel("classicmode");
			else
				LoadLevel(PlayerPrefs.GetInt("Level"));
				
		}
		
		// Level is capped at 10: at level 9 Play stores 10, and at level 10 it stores nothing and
		// loads level 10 again.
		if(levelComplPlay.GetScreenRect().Contains(position))
		{
			print ("this is levelComplPlay button");
			int level = PlayerPrefs.GetInt("Level");
			if(level<10)
				PlayerPrefs.SetInt("Level",level+1);
			else
				level = 10;
			// Like replay, Play keeps the current classic mode setting when choosing the scene.
			if(menuPage2015.ClassicMode)
				Application.LoadLevel("classicmode");
			else
				Application.LoadLevel("NewGame");
		}
		
		
		// Each share button passes a fixed message to its gameConfigs share call; the Facebook
		// share goes through GameConfigs2015 with no text.
		if(faceBookShare.GetScreenRect().Contains(position))
		{
			print ("this is facebook share in LC");
			GameConfigs2015.shareNew();
		}
		
		if(facebookMess.GetScreenRect().Contains(position))
		{
			print ("this is facebook messenger in LC");
			gameConfigs.mee.shareFBMessenger("I am Playing this game http://share.example/apples3d/fm/");
		}
		
		if(whatsapp.GetScreenRect().Contains(position))
		{
			print ("this is whatsapp share in LC");
			gameConfigs.mee.shareWhatsapp("I am Playing this game http://share.example/apples3d/wa/");
		}
		
		if(twitter.GetScreenRect().Contains(position))
		{
			print ("this is twitter share in LC");
			gameConfigs.mee.shareTwitter("I am Playing this game http://share.example/apples3d/tw/");		
		}
	}
	
	/// <summary>
	/// Float division keeps fractions: a 256-pixel-wide texture on a 1920-pixel screen gets 1920 *
	/// 256 / 1280 = 384 pixels.
	/// </summary>
	void GuiTextureSizer(GUITexture GUITextureName){
		
		GUITextureName.pixelInset = new Rect(0, 0, Screen.width * (GUITextureName.texture.width / GUIPageWidth), Screen.height * (GUITextureName.texture.height / GUIPageHeight));
	}
	
	/// <summary>
	/// Clears classic mode and writes Level before loading NewGame, so the Reset button's
	/// non-classic path always restarts in normal mode.
	/// </summary>
	void LoadLevel(int levelNo){
		menuPage2015.ClassicMode=false;
		PlayerPrefs.SetInt("Level",levelNo);
		Application.LoadLevel("NewGame");
	}
}
