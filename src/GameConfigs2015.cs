using System;
using UnityEngine;

public class GameConfigs2015 {
	/// <summary>
	/// Opens the Facebook share page with the game's link.
	/// </summary>
	public static void shareNew()
	{
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=" + Uri.EscapeDataString("http://share.example/apples3d/fb/"));
	}
}
