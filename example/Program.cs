// The host's part that Unity plays: registers the scenes, loads the one named on the command line and plays it
// on the user's actions, one a line from standard input, until the input ends or the application quits.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Each simulated frame lasts 0.02 s, so "run 50" advances one second.
	/// </summary>
	public const float FrameTime = 0.02f;

	public static void Main(string[] args) {
		Scenes.Register();
		// With no argument, "0" loads level index 0.
		Host.Load(Level(args.Length > 0 ? args[0] : "0"));
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) Act(line);
		if (Host.quit) Console.WriteLine("Application quit");
	}

	/// <summary>
	/// "2" becomes the int 2, while "horse" stays a string, so levels load by index or by name.
	/// </summary>
	static object Level(string name) { return int.TryParse(name, out int index) ? index : name; }
	/// <summary>
	/// Invariant culture makes "0.5" parse the same on any locale.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>One action; a name with spaces is written in quotes.</summary>
	public static void Act(string line) {
		// A quoted group wins and loses its quotes, so send "Main Camera" fadeOut gives three
		// words. Otherwise, each run of non-spaces is one word.
		string[] w = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
		// Blank lines and lines starting with # do nothing.
		if (w.Length == 0 || w[0].StartsWith("#")) return;
		// Unknown objects are reported here, before the cases below dereference Host.Find.
		if ((w[0] == "send" || w[0] == "set" || w[0] == "show") && Host.Find(w[1]) == null) {
			Console.WriteLine("no object " + w[1]);
			return;
		}
		switch (w[0]) {
		case "run":
			// Stops early once the application quits.
			for (int i = 0; i < int.Parse(w[1]) && !Host.quit; i++) Host.Frame(FrameTime);
			break;
		case "axis": Input.SetAxis(w[1], Number(w[2])); break;
		case "hold": Input.Press(w[1], true); break;
		case "release": Input.Press(w[1], false); break;
		// The action counts y from the top and mousePosition counts from the bottom. With a
		// 600-high screen, "move 10 100" gives y 500.
		case "move": Input.mousePosition = new Vector3(Number(w[1]), Screen.height - Number(w[2]), 0); break;
		// Takes two frames, one with the button down and one after release, so scripts see both
		// the press and the release.
		case "click":
			Act("move " + w[1] + " " + w[2]);
			Input.Press("mouse0", true);
			Host.Frame(FrameTime);
			Input.Press("mouse0", false);
			Host.Frame(FrameTime);
			break;
		// The optional fourth word becomes the message argument; otherwise null is passed.
		case "send": Host.Find(w[1]).SendMessage(w[2], w.Length > 3 ? w[3] : null); break;
		case "pref":
			// Whole numbers are stored as ints and anything else as strings, so "pref Level 3"
			// sets an int.
			if (int.TryParse(w[2], out int value)) PlayerPrefs.SetInt(w[1], value);
			else PlayerPrefs.SetString(w[1], w[2]);
			break;
		case "set": Set(Host.Find(w[1]), w[2], w.Skip(3).ToArray()); break;
		case "load": Host.Load(Level(w[1])); break;
		case "pick": Gallery.Pick(w[1]); break;
		case "screen": foreach (string s in Host.screen) Console.WriteLine(s); break;
		case "show": Show(Host.Find(w[1]).transform, ""); break;
		default: Console.WriteLine("unknown action: " + line); break;
		}
	}

	/// <summary>Sets a field or property, as the inspector does: Component.member followed by its value.</summary>
	static void Set(GameObject go, string member, string[] values) {
		string[] parts = member.Split('.');
		// Looks for the type in the game's assembly first, then in UnityEngine with the namespace
		// prefixed.
		Type type = typeof(MenuScript).Assembly.GetType(parts[0]) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + parts[0]);
		Component target = go.GetComponent(type);
		BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		FieldInfo field = type.GetField(parts[1], flags);
		PropertyInfo property = type.GetProperty(parts[1], flags);
		// A field takes precedence; the property is used only when no field has that name.
		Type valueType = field != null ? field.FieldType : property.PropertyType;
		// A Vector3 takes three numbers, and any other type converts the first word. For example,
		// "set Manager TimerHorseWait.minutes 2" stores the float 2.
		object value = valueType == typeof(Vector3) ? new Vector3(Number(values[0]), Number(values[1]), Number(values[2])) : Convert.ChangeType(values[0], valueType, CultureInfo.InvariantCulture);
		if (field != null) field.SetValue(target, value);
		else property.SetValue(target, value);
	}

	/// <summary>
	/// Prints the object, then one line per described component, then its children recursively with
	/// two more spaces of indent.
	/// </summary>
	static void Show(Transform t, string indent) {
		Console.WriteLine(indent + t.gameObject.name + (t.gameObject.activeSelf ? "" : " (inactive)") + " at " + t.position + " rotation " + t.rotation.eulerAngles);
		foreach (Component c in t.gameObject.GetComponents(typeof(Component))) {
			string state = Describe(c);
			if (state != null) Console.WriteLine(indent + "  " + state);
		}
		for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), indent + "  ");
	}

	/// <summary>
	/// Returns null for any component type not listed, and Show then prints no line for it.
	/// </summary>
	static string Describe(Component c) {
		switch (c) {
		case UnityEngine.UI.Text text: return "text \"" + text.text + "\"" + (text.enabled ? "" : " (disabled)");
		case UnityEngine.UI.Image image: return "image " + (image.sprite ? image.sprite.name : "none");
		case Renderer renderer: return "renderer " + (renderer.enabled ? "shown" : "hidden") + ", material " + (renderer.material ? renderer.material.name : "none");
		case Animation animation: return "animation playing " + (animation.playing ?? "nothing");
		case AudioSource audio: return "audio " + (audio.clip ? audio.clip.name : "none") + (audio.isPlaying ? " playing" : " stopped") + ", " + audio.plays + " plays";
		case GUITexture texture: return "guiTexture " + texture.color + (texture.enabled ? "" : " (disabled)");
		case Projector projector: return "projector _MainTex " + projector.material.GetTexture("_MainTex");
		case Fog fog: return "fog " + RenderSettings.fog + " " + RenderSettings.fogColor + " density " + RenderSettings.fogDensity + ", ambient " + RenderSettings.ambientLight;
		case CursorScript cursor: return "cursor shown " + Screen.showCursor;
		case Horse horse: return "horse power " + horse.Power.ToString("0.##");
		case UILabel label: return "label \"" + label.text + "\"";
		case CameraFade fade: return "fade alpha " + fade.alpha.ToString("0.##");
		default: return null;
		}
	}
}
