// Stand-in for Unity (engine not rebuilt): the built-in components and assets the scripts use. Nothing is
// rendered or heard: each keeps the state that the scripts set, so the host can show it.
using System.Collections.Generic;

namespace UnityEngine {
	public class Camera : Behaviour {
		public static Camera main { get { return GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>(); } }
	}

	public class Light : Behaviour {
		public Color color = Color.white;
		public float intensity = 1;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material;
		public Material sharedMaterial { get { return material; } set { material = value; } }
	}

	public class Projector : Behaviour {
		public Material material;
	}

	/// <summary>Plays a clip by name: the clip is only recorded as playing.</summary>
	public class Animation : Behaviour {
		public List<string> clips = new List<string>();
		public string playing;
		public bool Play(string clip) {
			if (!clips.Contains(clip)) return false;
			playing = clip;
			return true;
		}
	}

	/// <summary>Keeps its parameters; with root motion the host turns the object by Direction degrees a second and
	/// moves it forward by Speed metres a second, as the locomotion clips would.</summary>
	public class Animator : Behaviour {
		public bool applyRootMotion = true;
		internal Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) ? (float)v : 0; }
		internal void RootMotion(float deltaTime) {
			if (!applyRootMotion) return;
			transform.Rotate(0, GetFloat("Direction") * deltaTime, 0);
			transform.position += transform.forward * GetFloat("Speed") * deltaTime;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop, isPlaying;
		public int plays;
		public void Play() { isPlaying = true; plays++; }
		public void Stop() { isPlaying = false; }
	}

	public class Shader : Object { }

	public class Material : Object {
		public Shader shader;
		internal Dictionary<string, object> properties = new Dictionary<string, object>();
		public void SetTexture(string name, Texture value) { properties[name] = value; }
		public void SetFloat(string name, float value) { properties[name] = value; }
		public void SetColor(string name, Color value) { properties[name] = value; }
		public void SetVector(string name, Vector3 value) { properties[name] = value; }
		public void SetTextureScale(string name, Vector2 value) { properties[name + "_Scale"] = value; }
		public float GetFloat(string name) { return properties.TryGetValue(name, out object v) ? (float)v : 0; }
		public Texture GetTexture(string name) { return properties.TryGetValue(name, out object v) ? (Texture)v : null; }
	}

	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		/// <summary>Nothing is rendered, so the pixels read stay blank.</summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }
	}

	public class RenderTexture : Texture { }

	public class Sprite : Object {
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) {
			return new Sprite { name = texture.name };
		}
	}

	public class GUIElement : Behaviour { }

	/// <summary>Drawn at its transform's viewport position plus pixelInset; the host sends it the OnMouse messages.</summary>
	public class GUITexture : GUIElement {
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		internal Rect ScreenRect() {
			return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : GUIElement {
		public string text;
	}

	public class Rigidbody : Component {
		public bool freezeRotation;
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}
}
