using System;
using UnityEngine;

[System.Serializable]
public class Trailer : MonoBehaviour
{
	private LevelManager levelManager;		// Reference to the LevelManager class
	public AudioClip CrashSound;			// This audio clip is played when the trailer crashes
	
	public void Start()
	{
		// This takes the LevelManager component from the GameObject tagged "LevelManager"
		levelManager = GameObject.FindGameObjectWithTag("LevelManager").GetComponent(typeof(LevelManager)) as LevelManager;
		
	}
	
	
	public void OnCollisionEnter (Collision collision) {
		// If the trailer collides with anything other than the ground or the coupling
		if (collision.collider.name != "Ground" && collision.collider.name != "Acoplado" && !LevelManager.gameEnded)
		{
			// Needs an AudioSource on this object.
			audio.PlayOneShot(CrashSound);	// Play the crashing sound
			levelManager.GameOver("Oh no, you have crashed!");
		}
	}
	
}
