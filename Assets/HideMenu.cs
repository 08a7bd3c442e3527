/*
 * Each Space press toggles the active state of the assigned object; Escape quits the application.
 */
using System;
using UnityEngine;

[Serializable]
public class HideMenu : MonoBehaviour {
	public GameObject object_to_hide;
	public HideMenu() {}
	public virtual void Update() {
		if (Input.GetKeyDown(KeyCode.Space)) {
			if (!object_to_hide.activeSelf)
				object_to_hide.SetActive(true);
			else
				object_to_hide.SetActive(false);
		}
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}

	public virtual void Main() {
	}
}
