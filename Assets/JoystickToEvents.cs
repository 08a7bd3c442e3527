using System;
using UnityEngine;

public class JoystickToEvents : MonoBehaviour
{
    /// <summary>
    /// Sets speed to 0..1 and direction to -1..1, the signed stick-to-facing angle divided by 180.
    /// </summary>
    public static void Do(Transform root,Transform camera, ref float speed, ref float direction, float horizontal, float vertical)
    {
        // The calculation of speed is straight forward: x = right
        // and y = forward, kept in the range 0 to 1.

        // The direction is the stick input transformed from the camera's
        // space to world space, compared with the root's forward direction.

        Vector3 rootDirection = root.forward;

        Vector3 stickDirection = new Vector3(horizontal, 0, vertical);

        // Get camera forward direction, without vertical component.
        Vector3 CameraDirection = camera.forward;
        // Flattening keeps camera pitch from tilting the move direction.
        CameraDirection.y = 0.0f; // kill Y

        // Convert joystick input in Worldspace coordinates
        Quaternion referentialShift = Quaternion.FromToRotation(Vector3.forward, CameraDirection);

        Vector3 targetDirection = referentialShift * stickDirection;

        // The sign of y tells the side: Cross(forward, right) has y = +1, so turning right is
        // positive.
        Vector3 axisSign = Vector3.Cross(rootDirection, targetDirection);

        Vector2 temp = new Vector2(horizontal, vertical);
        // A diagonal stick (1,1) has magnitude 1.41 and is clamped to 1.
        speed = Mathf.Clamp(temp.magnitude, 0f, 1f);

        // Near rest the direction is forced to 0, so a tiny stick doesn't spin the character.
        if (speed > 0.01f)
        {
            // For example, a target 90° to the right gives 90 / 180 = +0.5.
            float angleRootToMove = Vector3.Angle(rootDirection, targetDirection) / 180f *
                                    (axisSign.y < 0 ? -1f : 1f);
            direction = angleRootToMove;
        }
        else
        {
            direction = 0;
        }
    }
}
