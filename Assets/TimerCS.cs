/*
 * Adds frame time only while unpaused and shows whole seconds as minutes:seconds. For example,
 * 125.7 s truncates to 125 and shows as 02:05.
 */
using UnityEngine;

/// <summary>
/// The ride time. It starts paused.
/// </summary>
public class TimerCS : MonoBehaviour
{
    float seconds;
    bool paused = true;

    void Update(){
        if (!paused){
            seconds += Time.deltaTime;
        }
    }

    public string GetTime(){
        return ((int)seconds / 60).ToString("00") + ":" + ((int)seconds % 60).ToString("00");
    }

    public void PauseTimer(){ paused = true; }
    public void UnPauseTimer(){ paused = false; }
}
