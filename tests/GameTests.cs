/*
 * xUnit tests that build small scenes like the example's, run one frame or a few seconds of
 * PlayerLoop, then check the scripts' effects on objects, PlayerPrefs, plug-in state and the
 * captured console log. SceneTest's constructor runs before each test, resets the static state it
 * names and points Console at a fresh writer, so Log holds only that test's output. Plug-in events
 * are raised by hand once a first frame has let Start run.
 */
using System;
using System.IO;
using ChartboostSDK;
using UnityEngine;
using Xunit;

// The game's state is static (PlayerPrefs, the scene, the plug-ins' events): no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	readonly StringWriter log = new StringWriter();

	protected SceneTest()
	{
		// These statics outlive each test instance; without the resets, prefs, event
		// subscriptions, unlocked achievements or the sign-in flag would carry from one test into
		// the next.
		PlayerPrefs.DeleteAll();
		PlayerLoop.Clear();
		GPGManager.authenticationSucceededEvent = null;
		GoogleIABManager.purchaseSucceededEvent = null;
		GoogleIABManager.purchaseFailedEvent = null;
		GoogleIABManager.queryInventorySucceededEvent = null;
		GoogleIABManager.queryInventoryFailedEvent = null;
		PlayGameServices.unlocked.Clear();
		PlayGameServices.appId = null;
		GSConfig.isSignG = false;
		gameConfigs.ForMobile = true;
		WebViewTest.ismoreGamesShowing = false;
		// Debug.Log writes through Console, so this captures every script's log lines.
		Console.SetOut(log);
	}

	protected string Log
	{
		get { return log.ToString(); }
	}
}

public class RaceTests : SceneTest
{
	[Theory]
	[InlineData(5, true)]
	[InlineData(3, false)]
	public void WeakBikeGetsTheAIInsteadOfTheSpawnedEnemies(int level, bool weak)
	{
		BikeSelection.levelselected = level;
		PlayerPrefs.SetInt("BikeToLoadIs", 2);
		GameObject[] ai = { new GameObject("AI1"), new GameObject("AI2") };
		foreach (GameObject racer in ai)
			racer.SetActive(false);
		ApplyDifficulty race = new GameObject("Race").AddComponent<ApplyDifficulty>();
		race.AI = ai;
		race.totalPlayers = new GameObject("Players").AddComponent<GUIText>();
		race.totalPlayerCount = "3";
		new GameObject("newenemy2(Clone)");
		new GameObject("newenemy3(Clone)");
		// Level 5 with bike 2 is expected to switch both AI racers on, and level 3 to leave them
		// off.
		PlayerLoop.Run(0.5f);
		Assert.Equal("3", race.totalPlayers.text);
		Assert.Equal(weak, ai[0].activeInHierarchy && ai[1].activeInHierarchy);
		// GameObject.Find skips inactive objects and those removed by Destroy, so both Finds
		// coming up empty means both enemies are gone.
		PlayerLoop.Run(4);
		Assert.Equal(weak, !GameObject.Find("newenemy2(Clone)") && !GameObject.Find("newenemy3(Clone)"));
	}
}

public class AdsTests : SceneTest
{
	[Theory]
	[InlineData("YOUR_CHARTBOOST_SAMPLE_APP_ID", true)]
	[InlineData("own", false)]
	public void StartCachesTheInterstitialAndWarnsOfTheSampleId(string appId, bool warned)
	{
		// The placeholder id is expected to raise the warning toast, and any other id not to;
		// Run(0) lets Start cache the interstitial first, so showing it logs.
		CBSettings.androidAppId = appId;
		CBMessages ads = new GameObject("Ads").AddComponent<CBMessages>();
		PlayerLoop.Run(0);
		ads.showInterstitial();
		Assert.Contains("interstitial shown", Log);
		Assert.Equal(warned, Log.Contains("Toast: Check: You forgot to change ChartBoost ID's"));
	}
}

public class FullScreenTests : SceneTest
{
	[Fact]
	public void ImageCoversTheScreen()
	{
		FullScreen full = new GameObject("FullScreen").AddComponent<FullScreen>();
		full.Image = new GameObject("Image").AddComponent<GUITexture>();
		PlayerLoop.Run(0);
		// Screen is 1920 by 1080 here, so the expected inset is (0, 0, 1920, 1080).
		Assert.Equal(new Rect(0, 0, Screen.width, Screen.height), full.Image.pixelInset);
	}
}

public class PlayGamesTests : SceneTest
{
	[Fact]
	public void SignInCountsUntilTheObjectIsSwitchedOff()
	{
		GameObject playGames = new GameObject("PlayGames");
		playGames.AddComponent<GSConfig>();
		PlayerLoop.Run(0);
		GPGManager.authenticationSucceededEvent?.Invoke("player");
		Assert.True(GSConfig.isSignG);
		// The flag is cleared by hand so the next assertion shows the handler stopped after
		// SetActive(false) sent OnDisable.
		GSConfig.isSignG = false;
		playGames.SetActive(false);
		GPGManager.authenticationSucceededEvent?.Invoke("player");
		Assert.False(GSConfig.isSignG);
	}

	[Fact]
	public void OffMobileStartLeavesPlayGamesAlone()
	{
		gameConfigs.ForMobile = false;
		new GameObject("PlayGames").AddComponent<GSConfig>();
		PlayerLoop.Run(0);
		GPGManager.authenticationSucceededEvent?.Invoke("player");
		Assert.False(GSConfig.isSignG);
		Assert.Null(PlayGameServices.appId);
	}

	[Fact]
	public void BestScoreUnlocksTheAchievementsUpToIt()
	{
		PlayerPrefs.SetInt("BestScore", 5000);
		GSConfig.checkAchievments();
		// A best score of 5000 is expected to unlock exactly ACH_1 to ACH_4, in order;
		// unlockAchievement drops repeats.
		Assert.Equal(new[] { GSConfig.ACH_1, GSConfig.ACH_2, GSConfig.ACH_3, GSConfig.ACH_4 }, PlayGameServices.unlocked);
	}
}

public class StoreTests : SceneTest
{
	Store_RS store;

	public StoreTests()
	{
		store = new GameObject("Store").AddComponent<Store_RS>();
		store.Btn_Buy_NoAds = Button("NoAds", 0);
		store.Btn_Buy_UnLckAllTrucks = Button("AllBikes", 100);
		store.Btn_Buy_UnLckLvlnTrucks = Button("BikesAndLevels", 200);
	}

	GUITexture Button(string name, float y)
	{
		GUITexture button = new GameObject(name).AddComponent<GUITexture>();
		button.pixelInset = new Rect(0, y, 300, 80);
		return button;
	}

	bool Showing(GUITexture button)
	{
		return button.gameObject.activeInHierarchy;
	}

	[Fact]
	public void TapIsIgnoredWhileMoreGamesShowAndRefusedUnpaid()
	{
		WebViewTest.ismoreGamesShowing = true;
		// (50, 40) falls inside the NoAds button at (0, 0, 300, 80) and no other.
		Input.Tap(50, 40);
		PlayerLoop.Run(0);
		Assert.DoesNotContain("Is Released", Log);
		Assert.True(Showing(store.Btn_Buy_NoAds) && Showing(store.Btn_Buy_UnLckAllTrucks) && Showing(store.Btn_Buy_UnLckLvlnTrucks));
		WebViewTest.ismoreGamesShowing = false;
		Input.Tap(50, 40);
		PlayerLoop.Run(0);
		Assert.Contains("Btn_Buy_NoAdds Is Released", Log);
		// Splitting on the phrase yields one more piece than it has occurrences; two are expected.
		Assert.Equal(2, Log.Split("total purchases: 0").Length - 1);
		// GetString gives "" for an unset key, so NoAds was never stored.
		Assert.Equal("", PlayerPrefs.GetString(gameEnum.NoAds));
		Assert.True(Showing(store.Btn_Buy_NoAds));
	}

	[Theory]
	[InlineData(9, true)]
	[InlineData(10, false)]
	public void PurchasesUnlockBikesLevelsOnlyFromLevel10AndNoAds(int level, bool levelsButtonShows)
	{
		PlayerPrefs.SetInt("currentLevel", level);
		PlayerLoop.Run(0);
		// The event is called without a null check, so Run(0) must first let Start subscribe, or
		// this throws NullReferenceException.
		GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = "com.daldalor.hilltransporter3d.unlockalltrucks" });
		foreach (string bike in new[] { gameEnum.Bike2UnLocked, gameEnum.Bike3UnLocked, gameEnum.Bike4UnLocked, gameEnum.Bike5UnLocked })
			Assert.Equal("true", PlayerPrefs.GetString(bike));
		Assert.False(Showing(store.Btn_Buy_UnLckAllTrucks));
		Assert.Equal(levelsButtonShows, Showing(store.Btn_Buy_UnLckLvlnTrucks));
		Assert.True(Showing(store.Btn_Buy_NoAds));
		GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = "com.daldalor.donttapthewrongguy.noads" });
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.NoAds));
		Assert.False(Showing(store.Btn_Buy_NoAds));
	}
}
