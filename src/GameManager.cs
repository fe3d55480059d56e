/*
 * Keeps the live GameManager and returns the bike, shown, to UIManager's respawn position,
 * flagging it repositioned.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	public static GameManager instance;

	void Awake(){
		instance = this;
	}

	public void GenrateNewBike(){
		BikeController.instance.transform.localPosition = UIManager.instance.newBikePos;
		BikeController.instance.gameObject.SetActive(true);
		UIManager.instance.isRepositionedBike = true;
	}
}
