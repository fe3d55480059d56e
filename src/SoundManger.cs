/*
 * Plays the engine or star clip only while the saved SOUND setting is exactly ON.
 */
using UnityEngine;

public class SoundManger : MonoBehaviour {

	public static SoundManger instance;
	public AudioSource engine, star;

	void Awake(){
		instance = this;
	}

	public void EngineSound(){
		if(PlayerPrefs.GetString("SOUND") == "ON"){
			engine.Play();
		}
	}

	public void StarSound(){
		if(PlayerPrefs.GetString("SOUND") == "ON"){
			star.Play();
		}
	}
}
