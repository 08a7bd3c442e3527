using UnityEngine;

/// <summary>
/// A dog that stops idling follows the player, keeping a little way off.
/// </summary>
public class DogControl : MonoBehaviour
{
    public bool idling = true;
    public float speed = 4f;
    public float keepDistance = 2f;

    void Update(){
        GameObject player = GameObject.FindWithTag("Player");
        if (idling || player == null){
            return;
        }
        Vector3 toPlayer = player.transform.position - transform.position;
        toPlayer.y = 0;
        if (toPlayer.magnitude > keepDistance){
            transform.position += toPlayer.normalized * speed * Time.deltaTime;
        }
    }
}
