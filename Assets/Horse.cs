using UnityEngine;

public class Horse : MonoBehaviour
{
    public float Power = 100f;
    public bool hasCargo;
    // The carriage this horse pulls, if any.
    public Vagoon currentVagoon;
}
