// The start: does the engine's part for the scripts of src/. It builds the scene in code, sets what the rest of
// the game would have set (level, bike, best score), runs the player loop and prints what each script did.
using System;
using System.Linq;
using UnityEngine;

// Each argument is optional and goes through int.Parse, which throws on non-numeric text; with
// none, level 5, bike 2 and best score 1200 are used.
BikeSelection.levelselected = args.Length > 0 ? int.Parse(args[0]) : 5;
PlayerPrefs.SetInt("BikeToLoadIs", args.Length > 1 ? int.Parse(args[1]) : 2);
PlayerPrefs.SetInt("BestScore", args.Length > 2 ? int.Parse(args[2]) : 1200);

// The racers start switched off, so the final printout shows whether the race switched them on.
GameObject[] ai = { new GameObject("AI1"), new GameObject("AI2") };
foreach (GameObject racer in ai)
	racer.SetActive(false);
ApplyDifficulty race = new GameObject("Race").AddComponent<ApplyDifficulty>();
race.AI = ai;
race.totalPlayers = new GameObject("Players").AddComponent<GUIText>();
race.totalPlayerCount = "3 players";
new GameObject("newenemy2(Clone)");
new GameObject("newenemy3(Clone)");
FullScreen full = new GameObject("FullScreen").AddComponent<FullScreen>();
full.Image = new GameObject("Image").AddComponent<GUITexture>();
CBMessages ads = new GameObject("Ads").AddComponent<CBMessages>();
new GameObject("PlayGames").AddComponent<GSConfig>();
Store_RS store = new GameObject("Store").AddComponent<Store_RS>();
store.Btn_Buy_NoAds = Button("NoAds", 0);
store.Btn_Buy_UnLckAllTrucks = Button("AllBikes", 100);
store.Btn_Buy_UnLckLvlnTrucks = Button("BikesAndLevels", 200);

// Five seconds of frames: each script gets Start on the first frame, then Update every frame, and
// due timers fire.
PlayerLoop.Run(5);
// Raised by hand after Start could subscribe, since nothing in PlayGameServices raises it.
GPGManager.authenticationSucceededEvent?.Invoke("player");
ads.showInterstitial();
// (50, 40) hits the NoAds button; the tap lasts one frame, and Run(0) runs exactly one.
Input.Tap(50, 40);
PlayerLoop.Run(0);
GSConfig.checkAchievments();

Console.WriteLine("Race: players shown: " + race.totalPlayers.text + "; AI on: " + ai[0].activeInHierarchy
	+ "; enemies left: " + (GameObject.Find("newenemy2(Clone)") || GameObject.Find("newenemy3(Clone)")));
Rect r = full.Image.pixelInset;
Console.WriteLine("FullScreen: image at " + r.x + "," + r.y + " size " + r.width + "x" + r.height);
Console.WriteLine("Play Games: signed in: " + GSConfig.isSignG + "; achievements: " + string.Join(", ", PlayGameServices.unlocked));
Console.WriteLine("Store: buttons showing: " + string.Join(", ", new[] { store.Btn_Buy_NoAds, store.Btn_Buy_UnLckAllTrucks,
	store.Btn_Buy_UnLckLvlnTrucks }.Where(b => b.gameObject.activeInHierarchy).Select(b => b.gameObject.name)));

// Buttons are 300 by 80 at x 0, stacked by y, so y 0 covers 0 to 80 and y 100 covers 100 to 180.
GUITexture Button(string name, float y)
{
	GUITexture button = new GameObject(name).AddComponent<GUITexture>();
	button.pixelInset = new Rect(0, y, 300, 80);
	return button;
}
