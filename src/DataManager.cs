/*
 * Maps saved progress onto the level locks and advances it when a level is won.
 */
using UnityEngine;

public static class DataManager {

	public static void OnStart(int reachedLevel){
		GameObject[] levels = UIManager.instance.Levels;
		for(int i = 0; i < levels.Length; i++){
			levels[i].transform.GetChild(1).gameObject.SetActive(i + 1 > reachedLevel);
		}
	}

	public static int OnLevelComplete(int reachedLevel, string levelName, int stars){
		// Level3 with reachedLevel 3 and a star saves 3 and returns 4; otherwise progress stays.
		if(stars > 0 && int.Parse(levelName.Substring(5)) == reachedLevel){
			PlayerPrefs.SetInt("LevelCompleted", reachedLevel);
			return reachedLevel + 1;
		}
		return reachedLevel;
	}
}
