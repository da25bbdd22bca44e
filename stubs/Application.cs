// Stand-in for the Unity engine's Application, Input, KeyCode, Resources and Debug: the host reads the
// scene asked for and presses the keys.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Application {
		public static int targetFrameRate { get; set; } = -1;
		// The scene last asked for; the host loads it at the end of the frame.
		public static string loadedLevelName { get; set; }

		public static void LoadLevel(string name) {
			loadedLevelName = name;
		}
	}

	public enum KeyCode {
		None, C, S, Escape, Return
	}

	public static class Input {
		// The key down in this frame, set by the host.
		public static KeyCode pressed;

		public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == pressed;
	}

	public static class Resources {
		// A Material named path where the build ships one in its Resources folder, else null.
		public static Object Load(string path, Type systemTypeInstance) {
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			bool shipped = Directory.Exists(folder) && Directory.EnumerateFiles(folder, path + ".*").Any();
			return shipped && systemTypeInstance.IsAssignableFrom(typeof(Material)) ? new Material { name = path } : null;
		}
	}

	public static class Debug {
		// In a built game it does nothing.
		public static void Break() {
		}
	}
}
