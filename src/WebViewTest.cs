using UnityEngine;

/// <summary>
/// Only the static flag is used, and every test resets it to false.
/// </summary>
public class WebViewTest : MonoBehaviour
{
	// Set while the more-games page shows: Store_RS ignores taps then.
	public static bool ismoreGamesShowing;
}
