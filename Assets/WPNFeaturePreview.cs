using UnityEngine;

/// <summary>
/// Base of the plug-in's preview helpers.
/// </summary>
public class WPNFeaturePreview : MonoBehaviour {

}
