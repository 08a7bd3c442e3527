using UnityEngine;

/// <summary>
/// The horse's rest countdown of `minutes`. A rest starts from the full time unless SetTime gave what was left or it already runs.
/// </summary>
public class TimerHorseWait : MonoBehaviour
{
    public float minutes = 5f;
    float left;
    bool paused = true;
    bool timeSet;

    void Update(){
        if (!paused && left > 0){
            left -= Time.deltaTime;
        }
    }

    public bool TimeFinished { get { return left <= 0; } }

    public string GetTime(){
        int s = Mathf.CeilToInt(Mathf.Max(left, 0));
        return (s / 60).ToString("00") + ":" + (s % 60).ToString("00");
    }

    // Hours, minutes and seconds; a part may be negative.
    public void SetTime(Vector3 time){
        left = time.x * 3600 + time.y * 60 + time.z;
        timeSet = true;
    }

    public Vector3 GetSaveTime(){
        int s = Mathf.CeilToInt(left);
        return new Vector3(s / 3600, s % 3600 / 60, s % 60);
    }

    public void PauseTimer(){ paused = true; }

    public void UnPauseTimer(){
        if (paused && !timeSet){
            left = minutes * 60;
        }
        timeSet = false;
        paused = false;
    }
}
