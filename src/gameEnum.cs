/// <summary>
/// PlayerPrefs keys shared by the menu and the panels.
/// </summary>
public class gameEnum {
	public const string LevelsUnlocked = "LevelsUnlocked";
}
