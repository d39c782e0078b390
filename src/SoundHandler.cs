/*
 * Plays sound effects through the AudioSource on the camera tagged MainCamera, with one public
 * method per clip.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour {
	
	/// <summary>
	/// Each clip is set in the Inspector and used by exactly one play method below.
	/// </summary>
	public AudioClip buttonSound;
	public AudioClip deathSound;
	public AudioClip enemyFireSound;
	public AudioClip enemyDeathSound;
	public AudioClip personHelpSound;
	public AudioClip typeWriter;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// PlayOneShot layers the clip over sounds already playing on that source instead of stopping
	/// them.
	/// </summary>
	public void PlayButtonSound() {
		Camera.main.audio.PlayOneShot(buttonSound);
	}	
	
	public void PlayDeathSound() {
		Camera.main.audio.PlayOneShot(deathSound);
	}
	
	public void PlayEnemyFireSound() {
		Camera.main.audio.PlayOneShot(enemyFireSound);
	}
	public void PlayTypeWriterSound() {
		Camera.main.audio.PlayOneShot(typeWriter);
	}
	
	public void PlayEnemyDeathSound() {
		Camera.main.audio.PlayOneShot(enemyDeathSound);
	}
	
	public void PlayHelpSound() {
		Camera.main.audio.PlayOneShot(personHelpSound);
	}
}
