/*
 * Holds the level-complete score label and stars behind a static instance.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {

	public static LevelComplete instance;
	public GameObject[] stars;
	public UILabel score;

	void Awake(){
		instance = this;
	}
}
