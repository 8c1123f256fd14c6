using UnityEngine;

/// <summary>
/// Spawns a targetarrow prefab at this object's position and rotation every 70 frames. Each arrow
/// is destroyed after 3.3 s.
/// </summary>
public class generateCanonScript : MonoBehaviour {
	private int counter;
	// Use this for initialization
	void Start () {
			generateCanon();
	}
	
	// Update is called once per frame
	void Update () {
		// The interval counts frames, not time: about 1.17 s at 60 fps, so up to three arrows
		// exist at once.
		counter++;
		if(counter>=70)
		{
			generateCanon();
			counter=0;
			
		}
	}
	
	GameObject generateCanon()
	{
		// The prefab must sit at targetarrow inside a Resources folder.
		GameObject Canon =Instantiate(Resources.Load("targetarrow")) as GameObject;
		Canon.transform.position=transform.position;
		Canon.transform.rotation = transform.rotation;
		Destroy(Canon,3.3f);
		return Canon;
	}
	
}
