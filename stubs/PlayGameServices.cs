// Stand-in for the Play Game Services plug-in, which no registry serves: no Google sign-in here.
// Sign-in is the device's answer: GPGManager.authenticationSucceededEvent is never raised by this stand-in itself.
using System;
using System.Collections.Generic;

public static class PlayGameServices
{
	public static string appId;
	public static List<string> unlocked = new List<string>();

	public static void init(string appId, params bool[] options)
	{
		PlayGameServices.appId = appId;
	}

	public static void unlockAchievement(string achievementId, bool showNotification)
	{
		if (!unlocked.Contains(achievementId))
			unlocked.Add(achievementId);
	}
}

public static class GPGManager
{
	public static Action<string> authenticationSucceededEvent;
}
