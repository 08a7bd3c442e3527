using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// On the main camera: follows the selected target's pose.
/// </summary>
public class cameraFollow : MonoBehaviour
{
    public List<Transform> targets = new List<Transform>();
    public int selectedCamera;

    void LateUpdate(){
        if (selectedCamera < targets.Count && targets[selectedCamera] != null){
            transform.position = targets[selectedCamera].position;
            transform.rotation = targets[selectedCamera].rotation;
        }
    }
}
