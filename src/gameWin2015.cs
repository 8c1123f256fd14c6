/*
 * Runs a win screen for the level-complete page. Start resets time scale and scales each
 * GUITexture from a 1280x800 layout to the current screen. It then starts iTween moves and fades
 * for the panel, shadow, stars and four share buttons. One second later it hands off to
 * gameConfigs.mee.runActions for the level-complete page. From then on, each left mouse-button
 * release in Update is hit-tested in MovementControl, which opens more games, loads the menu scene
 * or starts a share.
 */
using UnityEngine;

public class gameWin2015 : MonoBehaviour {
	
	public GameObject levelCompleteGameObj;
	public GUITexture LevelCompBoard;
	public GUITexture levelComplMore;
	public GUITexture levelComplMenu;
	public GUITexture shadow;
	public GUITexture star1;
	public GUITexture star2;
	public GUITexture star3;
	
	public GUITexture faceBookShare;
	public GUITexture facebookMess;
	public GUITexture whatsapp;
	public GUITexture twitter;

	private float GUITextureHeight;
	private float GUITextureWidth;
	private string TextureSourePath;
	/// <summary>
	/// Nothing in this class reassigns it, so Start always takes the three-star branch.
	/// </summary>
	private int starsAchieved = 3; // can have vlaues 1,2 or 3
	
	/// <summary>
	/// Reference layout size; GuiTextureSizer divides each texture's pixel size by these values to
	/// get its share of the real screen.
	/// </summary>
	float GUIPageWidth = 1280;
	float GUIPageHeight = 800;
		
	// Use this for initialization
	private void Start () {

		// Invoke waits in scaled time, so a timeScale of 0 carried over from another scene would
		// hold back the delayed call below.
		Time.timeScale = 1;
		GuiTextureSizer(LevelCompBoard);
		GuiTextureSizer(levelComplMore);
		GuiTextureSizer(levelComplMenu);
		GuiTextureSizer(faceBookShare);
		GuiTextureSizer(facebookMess);
		GuiTextureSizer(whatsapp);
		GuiTextureSizer(twitter);
		GuiTextureSizer(shadow);
		
		GuiTextureSizer(star1);
		GuiTextureSizer(star2);
		GuiTextureSizer(star3);
		
		// Slides the whole panel to local y 100.03 over 0.7 s with no delay.
		iTween.MoveTo(this.levelCompleteGameObj.gameObject, iTween.Hash("y",100.03f, "time", 0.7, "delay",0,"easetype", "easeInQuad","isLocal",true));	
		iTween.FadeTo(this.shadow.gameObject, iTween.Hash("alpha",0.45f, "time", 0.6f, "delay",0.5f,"easetype",iTween.EaseType.linear));	
		
		// Each achieved star is scaled to zero and faded to 0.45 alpha, staggered by delay; in the
		// three-star case the stars start at 1, 1.5 and 2 s and each takes 0.2 s.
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
		
		ShareBtnssIN();
		
		// Called by name, so renaming callRunActionsLC also needs this string changed.
		Invoke("callRunActionsLC",1.0f);
	}

	/// <summary>
	/// All four share buttons slide together to local y 0.02 over 0.7 s, after the same 0.5 s delay
	/// as the shadow fade.
	/// </summary>
	void ShareBtnssIN(){
		
		iTween.MoveTo(this.faceBookShare.gameObject, iTween.Hash("y",0.02f, "time", 0.7, "delay",0.5, "easetype", "easeInQuad","isLocal",true));
		iTween.MoveTo(this.twitter.gameObject, iTween.Hash("y",0.02f, "time", 0.7, "delay",0.5, "easetype", "easeInQuad","isLocal",true));
		iTween.MoveTo(this.facebookMess.gameObject, iTween.Hash("y",0.02f, "time", 0.7, "delay",0.5, "easetype", "easeInQuad","isLocal",true));
		iTween.MoveTo(this.whatsapp.gameObject, iTween.Hash("y",0.02f, "time", 0.7, "delay",0.5, "easetype", "easeInQuad","isLocal",true));
		
	}
	
	
	void callRunActionsLC(){
		
		gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
	}
	
	

	
	void Update () {

		// Acts only on button release, so a press that is dragged off a button fires on whatever
		// rectangle it is released over.
		if(Input.GetMouseButtonUp(0)){
			MovementControl(Input.mousePosition);
		}
		
	}
	
	/// <summary>
	/// The checks are independent ifs, not else-ifs, so overlapping rectangles would fire every
	/// matching action for one click.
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
		
		if(faceBookShare.GetScreenRect().Contains(position))
		{
			print ("this is facebook share in GW");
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
	/// 256 / 1280 = 384 pixels, and a 100-pixel-high one on a 1200-pixel screen gets 150.
	/// </summary>
	void GuiTextureSizer(GUITexture GUITextureName){
		
		GUITextureName.pixelInset = new Rect(0, 0, Screen.width * (GUITextureName.texture.width / GUIPageWidth), Screen.height * (GUITextureName.texture.height / GUIPageHeight));
	}
	
	/// <summary>
	/// Clears classic mode and writes Level before loading NewGame.
	/// </summary>
	void LoadLevel(int levelNo){
		menuPage2015.ClassicMode=false;
		PlayerPrefs.SetInt("Level",levelNo);
		Application.LoadLevel("NewGame");
	}
}
