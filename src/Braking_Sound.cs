/*
 * Plays the attached brake sound at full volume only while the player brakes above speed 40.
 */
using UnityEngine;

[System.Serializable]
public class Braking_Sound : MonoBehaviour {
void Start () {
}

void Update () {
	if (Player.braking == true){
		if (Player.speed > 40) GetComponent<AudioSource>().volume = 1;
	}

	if (Player.braking == false || Player.speed < 40) GetComponent<AudioSource>().volume = 0;
}
}
