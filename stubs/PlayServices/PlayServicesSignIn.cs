// Stand-in for the play-services sign-in plug-in (a sign-in service can't be had here): on the same object as
// its caller, it answers a connect request by signing the player in at once.
using UnityEngine;

public class PlayServicesSignIn : MonoBehaviour {
	public void ConnectToPlaySertivce() {
		Debug.Log("[PlayServices] signed in");
		gameObject.SendMessage("PlayerConnectd");
	}
}
