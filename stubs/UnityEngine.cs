// Stand-in for the Unity engine, which hosts the plug-in's scripts and is not available here:
// only the members the scripts call, enough to let them run outside the engine.
using System;

namespace UnityEngine {
	public class ScriptableObject {
		public static T CreateInstance<T>() where T : ScriptableObject, new() {
			return new T();
		}
	}

	public static class Resources {
		// There are no assets outside the engine, so nothing is ever found.
		public static T Load<T>(string path) where T : class {
			return null;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}
