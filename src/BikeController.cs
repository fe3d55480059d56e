/*
 * Keeps the run's static score and coin count and the live bike.
 */
using UnityEngine;

public class BikeController : MonoBehaviour {

	public static int score, coinsCollected;
	public static BikeController instance;
	public GameObject characterRagdoll;

	void Awake(){
		instance = this;
	}
}
