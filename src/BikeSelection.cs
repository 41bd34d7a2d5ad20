using UnityEngine;

/// <summary>
/// The example and the race test set levelselected directly before the scene runs.
/// </summary>
public class BikeSelection : MonoBehaviour
{
	// The level picked on the bike-selection screen.
	public static int levelselected;
}
