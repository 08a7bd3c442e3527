using UnityEngine;

/// <summary>
/// The player's input, read from the keyboard each frame. use is set only in the frame E goes down.
/// </summary>
public class InputManager : MonoBehaviour
{
    public float horizontal;
    public float vertical;
    public bool jump;
    public bool run;
    public bool use;
    public bool walk;
    public bool backWalk;

    void Update(){
        horizontal = Input.GetAxis("Horizontal");
        vertical = Input.GetAxis("Vertical");
        jump = Input.GetButton("Jump");
        run = Input.GetKey(KeyCode.LeftShift);
        walk = vertical > 0;
        backWalk = vertical < 0;
        use = Input.GetKeyDown(KeyCode.E);
    }

    // Releases of the on-screen forward and speed buttons.
    public void BtnForwardUp(){
        walk = false;
        vertical = 0;
    }

    public void BtnForwardSpeedUp(){
        run = false;
    }
}
