/*
 * Plays a random clip from sounds through the attached AudioSource, both by itself at random gaps
 * between minTime and maxTime and on demand when PlaySound is called.
 */
using UnityEngine;

public class AnimalSounds : MonoBehaviour {

	public AudioClip[] sounds;

	float timeBetweenSounds;

	float timer;
	
	public float minTime;
	public float maxTime;
	
	void Update () 
	{
		// The int overload excludes sounds.Length, so any clip of sounds may be chosen.
		int choosenSound = Random.Range(0,sounds.Length);
		
		timer += Time.deltaTime;
		
		// timeBetweenSounds starts at 0, so a clip plays on the first frame.
		if(timer >= timeBetweenSounds)
		{
			gameObject.GetComponent<AudioSource>().clip = sounds[choosenSound];
			gameObject.audio.Play();
			timer = 0;
			timeBetweenSounds = Random.Range(minTime, maxTime);
		}
	}
	
	public void PlaySound()
	{
		int choosenSound = Random.Range(0,sounds.Length);
		gameObject.GetComponent<AudioSource>().clip = sounds[choosenSound];
		gameObject.audio.Play();
	}
}
