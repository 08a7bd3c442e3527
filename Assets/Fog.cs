/*
 * When Main is called, turns on scene fog with density 0.03 and gives fog and ambient light the
 * same colour.
 */
using System;
using UnityEngine;

[Serializable]
public class Fog : MonoBehaviour {
	public Fog() {}
	public virtual void Main() {
		RenderSettings.ambientLight = new Color(0.8f, 0.85f, 0.0f, 1.0f);
		RenderSettings.fogDensity = 0.03f;
		RenderSettings.fogColor = new Color(0.8f, 0.85f, 0.0f, 1.0f);
		RenderSettings.fog = true;
	}
}
