using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The saved state of the game, kept by PrefManager. HorseLastPower has one entry a horse.
/// </summary>
public class Player
{
    public bool GameResuming;
    public bool HorseWaiting;
    public float[] HorseLastPower = { 100f, 100f };
    public int LevelPlaying = 1;
    public int SelectedHorse;
    public Vector3 LastHorsePosition;
    public Quaternion LastHorseRotation = Quaternion.identity;
    public List<int> PlayerTool1 = new List<int>();
    public List<int> PlayerTool2 = new List<int>();
    public List<int> PlayerTool3 = new List<int>();
    public List<int> PlayerTool4 = new List<int>();
    public List<int> PlayerTool5 = new List<int>();
    public List<int> CompletedLevels = new List<int>();
    public int EarnedCoin;
    // Hours, minutes and seconds of rest left when the ride was saved.
    public Vector3 HorseLastFatigueTime;
    public DateTime HorseLastFatigueSaveTime;
}
