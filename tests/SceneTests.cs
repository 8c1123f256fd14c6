/*
 * Runs the arrow spawner scene and the lcnew texture-fitting scene, then checks the objects and
 * insets they leave behind.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SceneTests {
	[Fact]
	public void SpawnerKeepsTheArrowsOfTheLast3_3Seconds()
	{
		// After 5 s only three spawned arrows remain, each at (2, 1, -5) and turned 90 degrees
		// about y.
		Play.Scene("generateCanonScript", "wait 5");
		List<GameObject> arrows = Player.objects.FindAll(o => o.name == "targetarrow(Clone)");
		Assert.Equal(3, arrows.Count);
		Assert.All(arrows, arrow => {
			Assert.Equal(new Vector3(2, 1, -5), arrow.transform.position);
			Assert.Equal(90f, arrow.transform.eulerAngles.y);
		});
	}

	[Fact]
	public void LcnewAndGuifitFitTheirTexturesFromTheDesignPageToTheScreen()
	{
		Play.Scene("lcnew");
		// The textures are refit during the short run after the resolution change. lcbg then fills
		// 1920 by 1080, lcdummy half of each side, and lcfitted gets 192 by 129.6, a tenth of the
		// width and 0.12 of the height.
		Screen.SetResolution(1920, 1080, false);
		Play.Run("wait 0.02");
		Assert.Equal(new Rect(0, 0, 1920, 1080), GameObject.Find("lcbg").guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 960, 540), GameObject.Find("lcdummy").guiTexture.pixelInset);
		Rect fitted = GameObject.Find("lcfitted").guiTexture.pixelInset;
		Assert.Equal(192f, fitted.width, 3);
		Assert.Equal(129.6f, fitted.height, 3);
	}
}
