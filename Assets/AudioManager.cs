/*
 * Plays two background loops and one effect channel through three AudioSources. The background
 * calls start or stop their own source. playSoundEffect swaps the effects source's clip, so a new
 * effect cuts off whichever effect was playing.
 */
using UnityEngine;

public enum SoundEffects { GameOverSoundEffect, LevelCompletedEffect, SuccessEffect, WaitEffect }

/// <summary>
/// soundEffects holds one clip a SoundEffects value, in its order.
/// </summary>
public class AudioManager : MonoBehaviour
{
    public AudioSource backgroundMusic;
    public AudioSource backgroundFarm;
    public AudioSource effects;
    public AudioClip[] soundEffects;

    public void playBackgroundMusic(bool play){ Play(backgroundMusic, play); }
    public void playBackgroundFarm(bool play){ Play(backgroundFarm, play); }

    public void playSoundEffect(SoundEffects effect, bool loop){
        // The enum value is the array index, so WaitEffect (3) needs at least four clips.
        effects.clip = soundEffects[(int)effect];
        effects.loop = loop;
        effects.Play();
    }

    void Play(AudioSource source, bool play){
        if (play){
            source.Play();
        }
        else{
            source.Stop();
        }
    }
}
