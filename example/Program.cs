// Does the game's part: sets the App ID, starts the plug-in and makes each call a game makes.
using System;

int[] n = new int[6];
bool ok = args.Length == 7;
for (int i = 0; ok && i < n.Length; i++) {
	ok = int.TryParse(args[i + 1], out n[i]);
}
if (!ok) {
	Console.Error.WriteLine("usage: Example <appId> <daysInstall> <retention> <level> <adzone> <IAPCount> <updateIntervalSec>");
	return 1;
}

CP2Settings.AppId = args[0];
CrossPromo2Android android = new CrossPromo2Android();
android.subscribeEvents();
android.InitCrossPromo(IntPtr.Zero, CP2Settings.AppId, n[0], n[1], n[2], n[3], n[4], n[5]);

CP2Interface crossPromo = android;
crossPromo.FetchDataManually();
crossPromo.ShowBanner(true);
crossPromo.ShowInterstitial(true);
crossPromo.ShowMoreGames(true);
// The player reaches the next level.
crossPromo.UpdateGameParams(n[0], n[1], n[2] + 1, n[3], n[4]);
crossPromo.TriggerOnPause();
crossPromo.TriggerOnResume();
crossPromo.ShowBanner(false);

android.unsubscribeEvents();
return 0;
