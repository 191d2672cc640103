// The platform calls of the cross-promotion plug-in; CrossPromo2Android implements them for Android.
public interface CP2Interface {
	void InitCrossPromo(string _gameCode, int _daysInstall, int _retention, int _level, int _adzone, int _IAPCount, int _updateIntervalSec);
	void ShowBanner(bool _show);
	void FetchDataManually();
	void ShowInterstitial(bool _value);
	void ShowMoreGames(bool _value);
	void TriggerOnPause();
	void TriggerOnResume();
	void ShowContentType(int _type);
	void UpdateGameParams(int _daysInstall, int _retention, int _level, int _adzone, int _IAPCount);
	bool IsNewDataDownloaded();
	void updatePromotionCode();
}
