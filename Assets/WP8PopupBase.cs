/*
 * Holds the shared popup text and result callback; OnComplete starts as an empty delegate, so
 * calling it needs no subscriber.
 */
using UnityEngine;

public class WP8PopupBase : MonoBehaviour {
	
	public string title; 
	public string message; 
	
	
	public System.Action<WP8DialogResult> OnComplete = delegate(WP8DialogResult obj) {};
	private static System.Action<WP8DialogResult> ana;
	

}
