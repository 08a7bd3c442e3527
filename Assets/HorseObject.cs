using UnityEngine;
using System;

/// <summary>
/// A horse to choose: its prefab and the pose a fresh ride starts from.
/// </summary>
[Serializable]
public class HorseObject
{
    public GameObject HorsePrefab;
    public Vector3 StartPosition;
    public Vector3 StartRotation;
}
