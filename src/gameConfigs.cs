using System;
using UnityEngine;

/// <summary>
/// The game's calls out: the interstitial ads, more games, the shares and the promo code. One
/// instance, made on first use, stays across scenes.
/// </summary>
public class gameConfigs : MonoBehaviour {
	public const int MENU_page = 1;
	public const int LEVELCOMPLETE_page = 2;
	public const string NoAdsDone = "NoAdsDone";

	static gameConfigs instance;
	TouchScreenKeyboard keyboard;
	string promoCode;

	public static gameConfigs mee {
		get {
			if (!instance) {
				GameObject configs = new GameObject("gameConfigs");
				DontDestroyOnLoad(configs);
				instance = configs.AddComponent<gameConfigs>();
			}
			return instance;
		}
	}

	/// <summary>
	/// Shows the page's interstitial through the Android activity, unless the no-ads purchase is done.
	/// </summary>
	public void runActions(int page)
	{
		if (PlayerPrefs.GetString(NoAdsDone) != "true") {
			AndroidJavaObject MyPluginClass = new AndroidJavaClass("com.example.passmsg.MainActivity");
			MyPluginClass.CallStatic("SHOWADS", page);
		}
	}

	public static void moreGames()
	{
		Application.OpenURL("http://share.example/apples3d/more/");
	}

	public void shareFBMessenger(string text)
	{
		Application.OpenURL("fb-messenger://share?link=" + Uri.EscapeDataString(text));
	}

	public void shareWhatsapp(string text)
	{
		Application.OpenURL("whatsapp://send?text=" + Uri.EscapeDataString(text));
	}

	public void shareTwitter(string text)
	{
		Application.OpenURL("https://twitter.com/intent/tweet?text=" + Uri.EscapeDataString(text));
	}

	/// <summary>
	/// Opens the on-screen keyboard with the message; when it is done with exactly that code, all ten
	/// levels unlock.
	/// </summary>
	public void usePromoCode(string message, string code)
	{
		keyboard = TouchScreenKeyboard.Open("", TouchScreenKeyboardType.Default, false, false, false, false, message);
		promoCode = code;
	}

	void Update()
	{
		if (keyboard != null && keyboard.done) {
			if (keyboard.text == promoCode)
				PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 10);
			keyboard = null;
		}
	}
}
