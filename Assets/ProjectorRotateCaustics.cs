/*
 * Each frame, also in the editor, copies the static SmartWaterBrain.causticsTexture into the
 * projector material's _MainTex. The parent and SmartWaterBrain lookups only print messages; the
 * texture comes from the static field either way.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class ProjectorRotateCaustics : MonoBehaviour {
	public Projector projector;
	public ProjectorRotateCaustics() {}
	public virtual void Start() {
		projector = (Projector)GetComponent(typeof(Projector));
	}

	public virtual void Update() {
		Transform parent = transform.parent;
		if (!parent)
			MonoBehaviour.print("Object has no parent");
		SmartWaterBrain brain = parent ? (SmartWaterBrain)parent.GetComponent(typeof(SmartWaterBrain)) : null;
		if (!brain)
			MonoBehaviour.print("Parent has no SmartWaterBrain script");
		projector.material.SetTexture("_MainTex", SmartWaterBrain.causticsTexture);
	}

	public virtual void Main() {
	}
}
