using UnityEngine;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Reflection;

#if (UNITY_ANDROID)
public class CrossPromo2Android: CP2Interface {

	public void InitCrossPromo(IntPtr androidActivity,string _gameCode, int _daysInstall, int _retention, int _level, int _adzone, int _IAPCount, int _updateIntervalSec)
	{
		StringBuilder appName = new StringBuilder(Assembly.GetExecutingAssembly().GetName().Name, 64);
		StringBuilder appVersion = new StringBuilder(Assembly.GetExecutingAssembly().GetName().Version.ToString(), 64);
		StringBuilder gameCode = new StringBuilder(_gameCode, 64);
		StringBuilder store = new StringBuilder("GOOGLE", 64);
		
		string cpValue = getJsonParameters (_adzone, _retention, _daysInstall, _level, _IAPCount);
		StringBuilder param = new StringBuilder (cpValue, 2048);
		UnityWrapperInitCrossPromo (androidActivity, appName, appVersion, gameCode, store, _updateIntervalSec, param);
	}
	
	public void InitCrossPromo(string _gameCode, int _daysInstall, int _retention, int _level, int _adzone, int _IAPCount, int _updateIntervalSec)
	{
	}

	public void ShowBanner(bool _show) {
		if (_show) {
			UnityWrapperShowBanner();
		} else {
			UnityWrapperHideBanner();		
		}
	}

	public void FetchDataManually() {
		UnityWrapperDownloadData();
	}
	
	public void ShowInterstitial(bool _value) {
		UnityWrapperShowInterstitial();
	}
	
	public void ShowMoreGames(bool _value) {
		UnityWrapperShowMoreGames();
	}
	
	public void TriggerOnPause() {
		UnityWrapperTriggerOnPause();
	}
	
	public void TriggerOnResume() {
		UnityWrapperTriggerOnResume();
	}	
	
	public void ShowContentType(int _type) {	
	
	}
	
	public void UpdateGameParams(int _daysInstall, int _retention, int _level, int _adzone, int _IAPCount) {
		string cpValue = getJsonParameters (_adzone, _retention, _daysInstall, _level, _IAPCount);
		StringBuilder param = new StringBuilder (cpValue, 2048);
		Debug.Log ("new Param Value is : " + param);
		UnityWrapperUpdateGameParam (param);
	}
	
	public bool IsNewDataDownloaded() {
		return true;
	}
	
	public void updatePromotionCode() {

	}

    private string getJsonParameters(int _adZone, int _retention, int _installDays, int _reachLevel, int _iapCount)
    {
        JSONObject payload = new JSONObject(JSONObject.Type.OBJECT);

        payload.AddField("__ADZONE__", _adZone);
        payload.AddField("__RETENTION__", _retention);
        payload.AddField("__INSTALL_DAYS__", _installDays);
        payload.AddField("__REACH_LEVEL_X__", _reachLevel);
        payload.AddField("__IAP_COUNT__",  _iapCount);

        return payload.print();
    }

	// A function whose pointer is passed to the native code
	#region CALLBACK Events
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void crosspromo_moreGamesOpened(StringBuilder id_);
	public static event crosspromo_moreGamesOpened crosspromo_moreGamesOpened_Event;
	[DllImport ("crossPromoUnity")]
	private static extern void
	crosspromo_registerCallback_moreGamesOpened([MarshalAs (UnmanagedType.FunctionPtr)] crosspromo_moreGamesOpened
	                                            callBackFunction);
	public void moreGamesOpenedEvent(StringBuilder id_) {
		Debug.Log ("C# Unity : moreGamesOpened Event : " + id_.ToString () );
	}
		
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void crosspromo_moreGamesClosed(StringBuilder id_);
	public static event crosspromo_moreGamesClosed crosspromo_moreGamesClosed_Event;
	[DllImport ("crossPromoUnity")]
	private static extern void
	crosspromo_registerCallback_moreGamesClosed([MarshalAs (UnmanagedType.FunctionPtr)] crosspromo_moreGamesClosed
	                                            callBackFunction);
	public void moreGamesClosedEvent(StringBuilder id_) {
		Debug.Log("C# Unity : moreGamesClosed Event");
	}
	
	
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void crosspromo_bannerOpened(StringBuilder id_);
	public static event crosspromo_bannerOpened crosspromo_bannerOpened_Event;
	[DllImport ("crossPromoUnity")]
	private static extern void
	crosspromo_registerCallback_bannerOpened([MarshalAs (UnmanagedType.FunctionPtr)] crosspromo_bannerOpened callBackFunction);
	public void bannerOpenedEvent(StringBuilder id_) {
		Debug.Log ("C# Unity : bannerOpened Event : " + id_.ToString () );
	}
	
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void crosspromo_bannerClosed(StringBuilder id_);
	public static event crosspromo_bannerClosed crosspromo_bannerClosed_Event;
	[DllImport ("crossPromoUnity")]
	private static extern void
	crosspromo_registerCallback_bannerClosed([MarshalAs (UnmanagedType.FunctionPtr)] crosspromo_bannerClosed callBackFunction);
	public void bannerClosedEvent(StringBuilder id_) {
		Debug.Log ("C# Unity : bannerClosed Event");
	}

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void crosspromo_interstitialOpened(StringBuilder id_);
	public static event crosspromo_interstitialOpened crosspromo_interstitialOpened_Event;
	[DllImport ("crossPromoUnity")]
	private static extern void
	crosspromo_registerCallback_interstitialOpened([MarshalAs (UnmanagedType.FunctionPtr)] crosspromo_interstitialOpened callBackFunction);
	public void interstitialOpenedEvent(StringBuilder id_) {
		Debug.Log ("C# Unity : interstitialOpened Event");
	}
	
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void crosspromo_interstitialClosed(StringBuilder id_);
	public static event crosspromo_interstitialClosed crosspromo_interstitialClosed_Event;
	[DllImport ("crossPromoUnity")]
	private static extern void
	crosspromo_registerCallback_interstitialClosed([MarshalAs (UnmanagedType.FunctionPtr)] crosspromo_interstitialClosed callBackFunction);
	public void interstitialClosedEvent(StringBuilder id_) {
		Debug.Log("C# Unity : interstitialClosed Event");
	}
	
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void crosspromo_moreGamesContinuedToURL(StringBuilder url_);
	public static event crosspromo_moreGamesContinuedToURL crosspromo_moreGamesContinuedToURL_Event;
	[DllImport ("crossPromoUnity")]
	private static extern void
	crosspromo_registerCallback_moreGamesContinuedToURL([MarshalAs (UnmanagedType.FunctionPtr)] crosspromo_moreGamesContinuedToURL callBackFunction);
	public void moreGamesContinuedToURLEvent(StringBuilder url_) {
		Debug.Log("C# Unity : moreGamesContinuedToURL Event : " + url_.ToString () );
	}
	
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void crosspromo_interstitialContinuedToURL(StringBuilder url_);
	public static event crosspromo_interstitialContinuedToURL crosspromo_interstitialContinuedToURL_Event;
	[DllImport ("crossPromoUnity")]
	private static extern void
	crosspromo_registerCallback_interstitialContinuedToURL([MarshalAs (UnmanagedType.FunctionPtr)] crosspromo_interstitialContinuedToURL callBackFunction);
	public void interstitialContinuedToURLEvent(StringBuilder url_) {
		Debug.Log ("C# Unity : interstitialContinuedToURL Event");
	}
	
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void crosspromo_bannerContinuedToURL(StringBuilder url_);
	public static event crosspromo_bannerContinuedToURL crosspromo_bannerContinuedToURL_Event;
	[DllImport ("crossPromoUnity")]
	private static extern void
	crosspromo_registerCallback_bannerContinuedToURL([MarshalAs (UnmanagedType.FunctionPtr)] crosspromo_bannerContinuedToURL callBackFunction);
	public void bannerContinuedToURLEvent(StringBuilder url_) {
		Debug.Log ("C# Unity : bannerContinuedToURL Event");
	}
	
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void crosspromo_noSpaceForNewData();
	public static event crosspromo_noSpaceForNewData crosspromo_noSpaceForNewData_Event;
	[DllImport ("crossPromoUnity")]
	private static extern void
	crosspromo_registerCallback_noSpaceForNewData([MarshalAs (UnmanagedType.FunctionPtr)] crosspromo_noSpaceForNewData callBackFunction);
	public void noSpaceForNewDataEvent() {
		Debug.Log ("C# Unity : noSpaceForNewData Event");
	}
	
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void crosspromo_inGameLocation();
	public static event crosspromo_inGameLocation crosspromo_inGameLocation_Event;
	[DllImport ("crossPromoUnity")]
	private static extern void
	crosspromo_registerCallback_inGameLocation([MarshalAs (UnmanagedType.FunctionPtr)] crosspromo_inGameLocation callBackFunction);
	public void inGameLocationEvent() {
		Debug.Log ("C# Unity : inGameLocationEvent Event");
	}
	
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void crosspromo_downloadedCompletion(int id_);
	public static event crosspromo_downloadedCompletion crosspromo_downloadedCompletion_Event;
	[DllImport ("crossPromoUnity")]
	private static extern void
	crosspromo_registerCallback_downloadedCompletion([MarshalAs (UnmanagedType.FunctionPtr)] crosspromo_downloadedCompletion callBackFunction);
	public void downloadedCompletionEvent(int id_) {
		if (id_ == 1) {
			Debug.Log ("C# Unity : downloadedCompletion Event Value : TRUE" );
		} else {
			Debug.Log ("C# Unity : downloadedCompletion Event Value : FALSE" );
		}
	}
	
	// To subscribe For Events all the events must be subscribed here.
	public void subscribeEvents() { 
		crosspromo_moreGamesOpened_Event += new crosspromo_moreGamesOpened(moreGamesOpenedEvent); // Subscribe to the Callback event
		crosspromo_registerCallback_moreGamesOpened(crosspromo_moreGamesOpened_Event); // Register the event at Native
		
		crosspromo_moreGamesClosed_Event += new crosspromo_moreGamesClosed(moreGamesClosedEvent); // Subscribe to the Callback event
		crosspromo_registerCallback_moreGamesClosed(crosspromo_moreGamesClosed_Event); // Register the event at Native

		crosspromo_moreGamesContinuedToURL_Event += new crosspromo_moreGamesContinuedToURL(moreGamesContinuedToURLEvent); // Subscribe to the Callback event
		crosspromo_registerCallback_moreGamesContinuedToURL(crosspromo_moreGamesContinuedToURL_Event); // Register the event at Native

		crosspromo_noSpaceForNewData_Event += new crosspromo_noSpaceForNewData(noSpaceForNewDataEvent); // Subscribe to the Callback event
		crosspromo_registerCallback_noSpaceForNewData(crosspromo_noSpaceForNewData_Event); // Register the event at Native

		crosspromo_inGameLocation_Event += new crosspromo_inGameLocation(inGameLocationEvent); // Subscribe to the Callback event
		crosspromo_registerCallback_inGameLocation(crosspromo_inGameLocation_Event); // Register the event at Native

		crosspromo_downloadedCompletion_Event += new crosspromo_downloadedCompletion(downloadedCompletionEvent); // Subscribe to the Callback event
		crosspromo_registerCallback_downloadedCompletion(crosspromo_downloadedCompletion_Event); // Register the event at Native
		
		crosspromo_bannerOpened_Event += new crosspromo_bannerOpened(bannerOpenedEvent); // Subscribe to the Callback event
		crosspromo_registerCallback_bannerOpened(crosspromo_bannerOpened_Event); // Register the event at Native

		crosspromo_bannerContinuedToURL_Event += new crosspromo_bannerContinuedToURL(bannerContinuedToURLEvent); // Subscribe to the Callback event
		crosspromo_registerCallback_bannerContinuedToURL(crosspromo_bannerContinuedToURL_Event); // Register the event at Native
	
		crosspromo_bannerClosed_Event += new crosspromo_bannerClosed(bannerClosedEvent); // Subscribe to the Callback event
		crosspromo_registerCallback_bannerClosed(crosspromo_bannerClosed_Event); // Register the event at Native
		
		crosspromo_interstitialOpened_Event += new crosspromo_interstitialOpened(interstitialOpenedEvent); // Subscribe to the Callback event
		crosspromo_registerCallback_interstitialOpened(crosspromo_interstitialOpened_Event); // Register the event at Native

		crosspromo_interstitialClosed_Event += new crosspromo_interstitialClosed(interstitialClosedEvent); // Subscribe to the Callback event
		crosspromo_registerCallback_interstitialClosed(crosspromo_interstitialClosed_Event); // Register the event at Native
		
		crosspromo_interstitialContinuedToURL_Event += new crosspromo_interstitialContinuedToURL(interstitialContinuedToURLEvent); // Subscribe to the Callback event
		crosspromo_registerCallback_interstitialContinuedToURL(crosspromo_interstitialContinuedToURL_Event); // Register the event at Native

		registeredCallbacks = new Delegate[] { crosspromo_moreGamesOpened_Event, crosspromo_moreGamesClosed_Event, crosspromo_moreGamesContinuedToURL_Event,
			crosspromo_noSpaceForNewData_Event, crosspromo_inGameLocation_Event, crosspromo_downloadedCompletion_Event, crosspromo_bannerOpened_Event,
			crosspromo_bannerContinuedToURL_Event, crosspromo_bannerClosed_Event, crosspromo_interstitialOpened_Event, crosspromo_interstitialClosed_Event,
			crosspromo_interstitialContinuedToURL_Event };
	}
	
	// The native library keeps calling the delegates registered last, even after unsubscribeEvents: they are held here.
	private static Delegate[] registeredCallbacks;
	
	// To unsubscribe for the events. These can be used at dispose methods to unsubscribe from the events
	public void unsubscribeEvents() {
		crosspromo_moreGamesOpened_Event -= new crosspromo_moreGamesOpened(moreGamesOpenedEvent);
		crosspromo_moreGamesClosed_Event -= new crosspromo_moreGamesClosed(moreGamesClosedEvent);
		crosspromo_moreGamesContinuedToURL_Event -= new crosspromo_moreGamesContinuedToURL(moreGamesContinuedToURLEvent);
		crosspromo_noSpaceForNewData_Event -= new crosspromo_noSpaceForNewData(noSpaceForNewDataEvent);
		crosspromo_inGameLocation_Event -= new crosspromo_inGameLocation(inGameLocationEvent);
		crosspromo_downloadedCompletion_Event -= new crosspromo_downloadedCompletion(downloadedCompletionEvent);
		crosspromo_bannerOpened_Event -= new crosspromo_bannerOpened(bannerOpenedEvent);
		crosspromo_bannerContinuedToURL_Event -= new crosspromo_bannerContinuedToURL(bannerContinuedToURLEvent);
		crosspromo_bannerClosed_Event -= new crosspromo_bannerClosed(bannerClosedEvent);
		crosspromo_interstitialOpened_Event -= new crosspromo_interstitialOpened(interstitialOpenedEvent);
		crosspromo_interstitialClosed_Event -= new crosspromo_interstitialClosed(interstitialClosedEvent);
		crosspromo_interstitialContinuedToURL_Event -= new crosspromo_interstitialContinuedToURL(interstitialContinuedToURLEvent);
	}
	#endregion
	
	//Import the following methods from the native library
	[DllImport("crossPromoUnity")]
	public static extern void UnityWrapperInitCrossPromo(IntPtr androidActivity,
		StringBuilder appName, StringBuilder appVersion, StringBuilder gameCode, StringBuilder store, int updateInterval, StringBuilder param);
			
	[DllImport("crossPromoUnity")]
	public static extern void UnityWrapperShowBanner();
	
	[DllImport("crossPromoUnity")]
	public static extern void UnityWrapperHideBanner();
	
	[DllImport("crossPromoUnity")]
	public static extern void UnityWrapperDownloadData();
	
	[DllImport("crossPromoUnity")]
	public static extern void UnityWrapperForceDownloadData();
	
	[DllImport("crossPromoUnity")]
	public static extern void UnityWrapperShowInterstitial();
	
	[DllImport("crossPromoUnity")]
	public static extern void UnityWrapperShowMoreGames();
	
	[DllImport("crossPromoUnity")]
	public static extern void UnityWrapperUpdateGameParam(StringBuilder param);
	
	[DllImport("crossPromoUnity")]
	public static extern void UnityWrapperUpdateDownloadURL(StringBuilder url);

	[DllImport("crossPromoUnity")]
	public static extern void UnityWrapperTriggerOnPause();

	[DllImport("crossPromoUnity")]
	public static extern void UnityWrapperTriggerOnResume();
}

#endif
