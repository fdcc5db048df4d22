/*
 * Widens the camera's field of view toward 68 degrees at 20 per second during turbo and narrows it
 * back toward 60 afterwards.
 */
using UnityEngine;

[System.Serializable]
public class Camera_Point : MonoBehaviour {
public float speed = 40;
void Update () {
	if (Player.turbo == true){
		if (GetComponent<Camera>().fieldOfView < 68) GetComponent<Camera>().fieldOfView = GetComponent<Camera>().fieldOfView + 20*Time.deltaTime;
	}

	if (Player.turbo == false){		
		if (GetComponent<Camera>().fieldOfView > 60) GetComponent<Camera>().fieldOfView = GetComponent<Camera>().fieldOfView - 20*Time.deltaTime;
	}
}
}
