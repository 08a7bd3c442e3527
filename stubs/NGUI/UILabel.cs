// Stand-in for NGUI's UILabel, which can't be had here: a label that only keeps its text.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}
