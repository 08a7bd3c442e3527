// Stand-in for Unity (engine not rebuilt): application, time, input, screen, GUI, logging, player prefs and
// resources, fed and read by the host program.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public enum RuntimePlatform { LinuxPlayer, Android }
	public enum KeyCode { Space, Escape, E, LeftShift }

	public static class Application {
		public static bool isPlaying = true;
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int loadedLevel;
		public static string loadedLevelName = "";
		/// <summary>As in Unity, the level loads at the end of the frame.</summary>
		public static bool isLoadingLevel { get { return Host.pendingLevel != null; } }
		public static void LoadLevel(int index) { Host.pendingLevel = index; }
		public static void LoadLevel(string name) { Host.pendingLevel = name; }
		public static void Quit() { Host.quit = true; }
	}

	public static class Time {
		internal static double now;
		public static float deltaTime;
		public static float time { get { return (float)now; } }
		/// <summary>
		/// This gives the same value as time in this stub. In Unity, realtimeSinceStartup is real
		/// elapsed time that ignores timeScale, so the two can differ there.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)now; } }
	}

	public static class Screen {
		public static int width = 1024, height = 600;
		public static bool showCursor = true;
	}

	/// <summary>Holds what the host's user presses; Down and Up last one frame.</summary>
	public static class Input {
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		public static Vector3 mousePosition;
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
		public static bool GetButton(string buttonName) { return held.Contains(buttonName); }
		public static bool GetKey(KeyCode key) { return held.Contains(key.ToString()); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key.ToString()); }
		public static bool GetMouseButton(int button) { return held.Contains("mouse" + button); }
		public static bool GetMouseButtonDown(int button) { return down.Contains("mouse" + button); }
		public static bool GetMouseButtonUp(int button) { return up.Contains("mouse" + button); }
		/// <summary>Host side: an axis value, or a key, button or "mouseN" pressed or released.</summary>
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		public static void Press(string name, bool pressed) {
			if (pressed && held.Add(name)) down.Add(name);
			if (!pressed && held.Remove(name)) up.Add(name);
		}
		internal static Vector2 guiMouse { get { return new Vector2(mousePosition.x, Screen.height - mousePosition.y); } }
	}

	/// <summary>Records what it draws for the host; a button is true when the mouse is released over it.</summary>
	public static class GUI {
		public static Color color = Color.white;
		public static int depth;
		public static bool Button(Rect position, string text) {
			Draw("button \"" + text + "\"", position);
			return Input.GetMouseButtonUp(0) && position.Contains(Input.guiMouse);
		}
		public static void Label(Rect position, string text) { Draw("label \"" + text + "\"", position); }
		public static void DrawTexture(Rect position, Texture image) { Draw("texture " + (image ? image.name : "none"), position); }
		static void Draw(string what, Rect position) {
			Host.drawn.Add(what + " at " + position + (color.Equals(Color.white) ? "" : " " + color));
		}
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) ? (int)v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) ? (string)v : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		/// <summary>
		/// Save does nothing here, and the values live only in memory, which Host.Reset clears.
		/// Unity writes them to disk, so they outlast the program.
		/// </summary>
		public static void Save() { }
	}

	/// <summary>Loads the files of the Resources folders copied next to the build, by path without extension.</summary>
	public static class Resources {
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		/// <summary>
		/// The object returned is an empty instance of the requested type, named after the file,
		/// and the file's contents are never read. Unity loads the asset's own data.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance) {
			if (loaded.TryGetValue(path, out Object o)) return o;
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(dir) || Directory.GetFiles(dir, Path.GetFileName(path) + ".*").Length == 0) return null;
			o = (Object)Activator.CreateInstance(systemTypeInstance);
			o.name = Path.GetFileName(path);
			return loaded[path] = o;
		}
	}

	public static class RenderSettings {
		public static Color ambientLight, fogColor;
		public static float fogDensity;
		public static bool fog;
	}

	public class YieldInstruction { }
	public class Coroutine : YieldInstruction { }
	public class WaitForEndOfFrame : YieldInstruction { }
	public class WaitForSeconds : YieldInstruction {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
