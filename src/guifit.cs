using UnityEngine;

public class guifit : MonoBehaviour {

	private GUITexture thisname;

	/// <summary>
	/// Passes this object's name to GUIUtils.FindAndFit and keeps the result in thisname.
	/// </summary>
	void Start()
	{
		// Get the GUITexture attached to this game object
		thisname = GUIUtils.FindAndFit(name);		
	}
}
