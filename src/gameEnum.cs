// The PlayerPrefs keys of the game.
public class gameEnum
{
	// The best score, which GSConfig checks for achievements.
	public static string Score_High = "BestScore";
	/// <summary>
	/// Once bought, the purchase keys hold the string "true". Until then GetString reads them as
	/// empty.
	/// </summary>
	public static string NoAds = "NoAds";
	public static string Bike2UnLocked = "Bike2UnLocked";
	public static string Bike3UnLocked = "Bike3UnLocked";
	public static string Bike4UnLocked = "Bike4UnLocked";
	public static string Bike5UnLocked = "Bike5UnLocked";
}
