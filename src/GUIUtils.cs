using UnityEngine;

public class GUIUtils {
	static float GUIPageWidth = 1280;
	static float GUIPageHeight = 800;

	/// <summary>
	/// Finds the active object of that name and sizes its GUITexture from the 1280x800 design page to
	/// the screen, as the panels' GuiTextureSizer does.
	/// </summary>
	public static GUITexture FindAndFit(string name)
	{
		GUITexture GUITextureName = GameObject.Find(name).guiTexture;
		GUITextureName.pixelInset = new Rect(0, 0, Screen.width * (GUITextureName.texture.width / GUIPageWidth), Screen.height * (GUITextureName.texture.height / GUIPageHeight));
		return GUITextureName;
	}
}
