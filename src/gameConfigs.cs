using UnityEngine;

public class gameConfigs
{
	// This is the phone build: GSConfig talks to Play Games only when it is set.
	public static bool ForMobile = true;
	/// <summary>
	/// This is the shared instance through which jarToast is reached, since jarToast is not static.
	/// </summary>
	public static gameConfigs mee = new gameConfigs();

	// On a phone the toast plug-in shows the message; off one, as here, it goes to the log.
	public void jarToast(string message)
	{
		Debug.Log("Toast: " + message);
	}
}
