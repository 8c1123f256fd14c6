// The host's part, which Unity plays on a device: it builds each scene's objects as the scene would
// hold them, with blank placeholder textures, runs the engine stand-in's frames and takes one command
// a line: click NAME, wait SECONDS, type TEXT, show.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {
	/// <summary>
	/// The scene comes from the first argument, Menu_AS2015 when there is none; once it loads, each
	/// line read from standard input is one command, until input ends.
	/// </summary>
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "Menu_AS2015");
		for (string line = Console.ReadLine(); line != null; line = Console.ReadLine())
			Run(line);
	}

	/// <summary>
	/// The resolution and the builder must be set before Load, because Load calls Player.build at
	/// once and the builder's viewport positions only become pixels through Screen.width and
	/// Screen.height.
	/// </summary>
	public static void Start(string scene)
	{
		// At 1280x800, GUIUtils.FindAndFit leaves a texture at its own size: a 200-wide texture
		// gets 1280 * (200 / 1280) = 200 pixels.
		Screen.SetResolution(1280, 800, false);
		Player.build = Build;
		Player.Load(scene);
	}

	public static void Run(string line)
	{
		// The line splits into at most two parts, so type keeps its spaces: type A B gives the
		// text A B. A blank line leaves words[0] empty, and the empty case ignores it.
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		string rest = words.Length > 1 ? words[1] : "";
		switch (words[0]) {
		case "click": Click(rest); break;
		// Player.Run turns seconds into a rounded count of 1/60 s frames: wait 0.1 runs 6 frames
		// and wait 3 runs 180.
		case "wait": Player.Run(float.Parse(rest, CultureInfo.InvariantCulture)); break;
		case "type":
			// The one frame after typing lets a behaviour's Update, such as gameConfigs', see the
			// keyboard as done.
			if (Player.Type(rest))
				Player.Frame();
			else
				Console.WriteLine("No keyboard is open");
			break;
		case "show": Show(); break;
		case "": break;
		default: Console.WriteLine("Unknown command: " + line); break;
		}
	}

	/// <summary>Mouse down, then up, at the centre of the object's screen rect.</summary>
	static void Click(string name)
	{
		// Unlike GameObject.Find, this also matches inactive objects, so the refusal below can
		// name them; when a name repeats, the first object wins.
		GameObject target = Player.objects.FirstOrDefault(o => o.name == name);
		if (!target || !target.guiTexture) {
			Console.WriteLine("No button " + name + " here");
			return;
		}
		// With pixelInset left at zero, the centre is just the viewport position scaled:
		// playButton at (0.425, 0.2) gives (544, 160).
		Rect rect = target.guiTexture.GetScreenRect();
		Vector3 centre = new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0);
		// activeInHierarchy checks every parent as well, and the screen test is half open: x 1280
		// or y 800 already counts as off screen.
		if (!target.activeInHierarchy || centre.x < 0 || centre.y < 0 || centre.x >= Screen.width || centre.y >= Screen.height)
			Console.WriteLine("Refused: " + name + " is inactive or off screen");
		else
			Player.Click(centre);
	}

	static void Show()
	{
		foreach (GameObject gameObject in Player.objects.Where(o => o.activeInHierarchy)) {
			Vector3 p = gameObject.transform.position;
			string line = string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.###}, {2:0.###}, {3:0.###})", gameObject.name, p.x, p.y, p.z);
			GUITexture gui = gameObject.guiTexture;
			if (gui) {
				Rect r = gui.GetScreenRect();
				line += string.Format(CultureInfo.InvariantCulture, " rect ({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#}) alpha {4:0.##} texture {5}", r.x, r.y, r.width, r.height, gui.color.a, gui.texture.name);
			}
			GUIText text = gameObject.GetComponent<GUIText>();
			if (text)
				line += " text " + text.text;
			Console.WriteLine(line);
		}
	}

	/// <summary>
	/// Player.Load calls this after every object not kept has gone; an unknown scene prints a note
	/// and holds only the kept objects.
	/// </summary>
	static void Build(string scene)
	{
		switch (scene) {
		case "Menu_AS2015": Menu(); break;
		case "Loading": new GameObject("Loading").AddComponent<Loading_RS>(); break;
		case "levelComplete2015":
			// Every named object is made before Wire, which can only fill fields from objects that
			// already exist; the score texts sit under the root, so they move with it.
			Transform root = Panel("levelComplMore", "levelComplMenu", "levelComplReset", "levelComplPlay");
			Node("scoreTxt", root, 0.4f, 0.47f).gameObject.AddComponent<GUIText>();
			Node("totalScoreTxt", root, 0.4f, 0.42f).gameObject.AddComponent<GUIText>();
			Wire(new GameObject("levelComplete2015").AddComponent<levelComplete2015>());
			break;
		case "gameWin2015":
			Panel("levelComplMore", "levelComplMenu");
			Wire(new GameObject("gameWin2015").AddComponent<gameWin2015>());
			break;
		case "generateCanonScript":
			Transform spawner = Node("generateCanonScript", null, 2, 1, -5);
			spawner.eulerAngles = new Vector3(0, 90, 0);
			spawner.gameObject.AddComponent<generateCanonScript>();
			break;
		case "lcnew":
			Gui("lcbg", null, 0, 0, 1280, 800);
			Gui("lcdummy", null, 0.2f, 0.2f, 640, 400);
			Gui("lcfitted", null, 0.45f, 0.8f, 128, 96).gameObject.AddComponent<guifit>();
			new GameObject("lcnew").AddComponent<lcnew>();
			break;
		default: Console.WriteLine("No scene " + scene + " here: the gameplay is not in this project"); break;
		}
	}

	static void Menu()
	{
		Node("mainCam", null, 0, 5, -20);
		Node("camFirstPos", null, 6, 4, -14);
		Node("camSecondPos", null, -6, 4, -14);
		Node("heroMenu", null, 0, 0, 0);
		Node("heroFirstPos", null, 1, 0, 2);
		Node("heroSecondPos", null, -1, 0, 2);
		Node("Board_3D", null, 0, 100, 10).gameObject.AddComponent<Renderer>().enabled = false;
		Gui("shadow", null, 0, 0, 1330, 800);
		Gui("Ttl_Menu", null, 0.27f, 1.5f, 600, 150);
		Gui("playButton", null, 0.425f, 0.2f, 200, 200);
		// The bottom row's parent turns the code's local y into viewport units: -311.02 ends near
		// 0.08, -312 off screen.
		Transform bottom = Node("menuBottom", null, 0, 311.1f);
		Gui("Btn_Classic", bottom, 0.15f, -311.17f, 200, 100);
		Gui("settingsBtn", bottom, 0.62f, -312, 120, 120);
		Gui("moreGamesBtn", bottom, 0.74f, -312, 120, 120);
		Gui("StoreBtn", bottom, 0.86f, -312, 120, 120);
		// The side buttons hide at local x 306.1091, off screen right, and show at x 0.0147.
		Transform side = Node("menuSide", null, -305.1f, 0);
		Gui("acchiveBtn", side, 306.1091f, 0.55f, 100, 100);
		Gui("leaderBoardBtn", side, 306.1091f, 0.7f, 100, 100);
		// Hidden panels wait where the code hides them, at y 1.434021.
		Transform settings = Node("settingsGameObj", null, 0, 1.434021f);
		Gui("settingsBoard", settings, 0.15f, 0.05f, 900, 600);
		Row(settings, 0.6f, "settingsMenu", "settingsSound", "settingsMore", "PromoCode");
		Transform store = Node("StoreGameObject", null, 0, 1.434021f);
		Gui("storeBoard", store, 0.15f, 0.05f, 900, 600);
		Row(store, 0.7f, "storeMenu", "storeMore", "storeAdsBuy", "storeLevelsBuy");
		Transform select = Node("selectLevelGameObj", null, 0, 1.434021f);
		Gui("selectLevelBoard", select, 0.05f, 0.1f, 1200, 700);
		Gui("selectLevelMenu", select, 0.02f, 0.32f, 100, 100);
		// The loading cover is built inactive, so GameObject.Find cannot see it until something
		// activates it.
		Gui("loadingTexture", null, 0, 0, 1330, 800).gameObject.SetActive(false);
		// Wire runs after every named object exists; the level arrays are filled by hand
		// afterwards, because no object carries their field names.
		menuPage2015 menu = Wire(new GameObject("menuPage2015").AddComponent<menuPage2015>());
		menu.Select_Levels = new GUITexture[10];
		menu.UnLock_Levels = new Texture[10];
		menu.Lock_Levels = new Texture[10];
		for (int i = 0; i < 10; i++) {
			// Five buttons make a row: i % 5 picks the column and i / 5 the row, so index 7 sits
			// at local (0.44, 0.79). Each texture is named unlock plus the level counted from 1.
			menu.Select_Levels[i] = Gui("Select_Levels" + i, select, 0.1f + 0.17f * (i % 5), 0.57f + 0.22f * (i / 5), 150, 150, "unlock" + (i + 1));
			// color is a field, so this writes the GUITexture's own alpha rather than a copy.
			menu.Select_Levels[i].color.a = 0;
			menu.UnLock_Levels[i] = menu.Select_Levels[i].texture;
			menu.Lock_Levels[i] = new Texture2D(150, 150) { name = "lock" + (i + 1) };
		}
	}

	/// <summary>
	/// The level-complete and win panels: the root waits under a parent at y -100, so that the code's
	/// 100.15 and 100.03 end near 0.15 and 0.03; the share buttons wait below the screen.
	/// </summary>
	static Transform Panel(params string[] buttons)
	{
		Gui("shadow", null, 0, 0, 1280, 800).color.a = 0;
		// A parent y of -100 plus a local y of 101.434021 puts the root at world y 1.434021, above
		// the screen like the menu's hidden panels.
		Transform root = Node("levelCompleteGameObj", Node("panelHolder", null, 0, -100), 0, 101.434021f);
		Gui("LevelCompBoard", root, 0.15f, 0.05f, 900, 550);
		for (int i = 1; i <= 3; i++)
			Gui("star" + i, root, 0.15f + 0.15f * i, 0.55f, 120, 120);
		Row(root, 0.15f, buttons);
		Row(null, -0.2f, "faceBookShare", "facebookMess", "whatsapp", "twitter");
		return root;
	}

	static void Row(Transform parent, float y, params string[] buttons)
	{
		// Button i sits at x 0.25 + 0.15 * i, so four buttons take 0.25, 0.4, 0.55 and 0.7.
		for (int i = 0; i < buttons.Length; i++)
			Gui(buttons[i], parent, 0.25f + 0.15f * i, y, 100, 100);
	}

	static Transform Node(string name, Transform parent, float x, float y, float z = 0)
	{
		Transform node = new GameObject(name).transform;
		node.parent = parent;
		node.localPosition = new Vector3(x, y, z);
		return node;
	}

	static GUITexture Gui(string name, Transform parent, float x, float y, int width, int height, string texture = null)
	{
		// Each GUITexture gets its own blank texture of the given size, named after the texture
		// argument or else after the object; pixelInset stays zero.
		GUITexture gui = Node(name, parent, x, y).gameObject.AddComponent<GUITexture>();
		gui.texture = new Texture2D(width, height) { name = texture ?? name };
		return gui;
	}

	/// <summary>Sets each public field of the script to the scene's object of the field's name, as the scene would.</summary>
	static T Wire<T>(T script) where T : MonoBehaviour
	{
		// Public instance fields are matched by name against all objects, active or not, and the
		// first match wins. A GameObject field takes the object, a GUIText field its GUIText, any
		// other field its GUITexture.
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			GameObject found = Player.objects.FirstOrDefault(o => o.name == field.Name);
			if (found)
				field.SetValue(script, field.FieldType == typeof(GameObject) ? found : field.FieldType == typeof(GUIText) ? found.GetComponent<GUIText>() : found.guiTexture);
		}
		return script;
	}
}
