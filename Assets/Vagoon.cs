using UnityEngine;

/// <summary>
/// A carriage; its object is tagged "Vagoon". The rider sits at playerSeatPosition.
/// </summary>
public class Vagoon : MonoBehaviour
{
    public Transform playerSeatPosition;
}
