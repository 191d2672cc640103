/*
 * Keeps one app id in a settings object that is found on first use: it is loaded from Resources
 * under "CP2Settings", or created empty in memory if that load returns nothing.
 */
using UnityEngine;

public class CP2Settings : ScriptableObject {
	public string appId = "";
	private static CP2Settings instance = null;
	
	private static CP2Settings Instance {
	    get {
	        if (instance == null) {
				instance = UnityEngine.Resources.Load<CP2Settings>("CP2Settings");
	            if (instance == null) {
	                // This fallback object is not saved as an asset here.
	                instance = CreateInstance<CP2Settings>();
	            }
	        }
	        return instance;
	    }
	}

	// Access these static properties in your app to get the settings
	public static string AppId {
		get {return Instance.appId;}
		set {Instance.appId = value;}
	}
	
	public static void DirtyEditor() {
	}
}
