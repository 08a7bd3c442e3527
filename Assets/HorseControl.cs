using UnityEngine;

/// <summary>
/// Moves and turns the horse from the values LocomotionPlayer sets while it can be controlled. Moving spends
/// power; a horse with no power does not move and asks GameManager to rest it.
/// </summary>
public class HorseControl : MonoBehaviour
{
    public bool canControll;
    public bool _run;
    public bool _walk;
    public bool _backWalk;
    public float _speed;
    public float _strafe;
    public Transform backBone;
    public Transform horseSaddle;

    public float walkSpeed = 3f;
    public float runSpeed = 8f;
    public float turnSpeed = 60f;
    // Power spent a metre.
    public float powerUse = 0.5f;

    Horse horse;
    GameManager gameManager;

    void Start(){
        horse = GetComponent<Horse>();
        gameManager = GameObject.FindGameObjectWithTag("Manager").GetComponent<GameManager>();
    }

    void Update(){
        if (!canControll){
            return;
        }
        if (horse.Power <= 0){
            gameManager.HorseWait();
            return;
        }
        // Backwards goes at half pace.
        float pace = (_run ? runSpeed : walkSpeed) * Mathf.Abs(_speed);
        float move = _walk ? pace : (_backWalk ? -pace / 2 : 0f);
        transform.Rotate(0, _strafe * turnSpeed * Time.deltaTime, 0);
        transform.position += transform.forward * move * Time.deltaTime;
        horse.Power = Mathf.Max(0f, horse.Power - Mathf.Abs(move) * Time.deltaTime * powerUse);
    }
}
