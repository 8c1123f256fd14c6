using UnityEngine;

public class lcnew : MonoBehaviour {
	
	GUITexture  star1;
	GUITexture  star2;
	GUITexture  star3;
	GUITexture  lcdummy;
	GUITexture  lcbg;
	GUITexture  lcboard;

	// Use this for initialization
	void Start () 
	{
		// At Start only lcdummy and lcbg are fitted, found by these literal names.
		lcdummy = GUIUtils.FindAndFit("lcdummy");
		lcbg =GUIUtils.FindAndFit("lcbg");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
