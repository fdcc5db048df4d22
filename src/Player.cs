/*
 * Moves the player while Controller.can_play is set, deriving the shared static speed from the
 * accelerate, turbo and brake flags and advancing a target transform that steering shifts sideways
 * and the player eases toward and faces. RoadBlock's Crash message stops play, and the camera
 * point then drifts to a halt. Turbo and Shield each spend one charge for a timed effect.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Player : MonoBehaviour {
	public float speed_show;
	public float speed_max = 60;
	
	// Save status for other scripts.
	public static float speed = 30;
	public static bool turbo = false;
	public static int turbo_qty = 1;
	public static float turbo_speed = 1;
	
	public static bool accelerating;
	public static bool braking;
	public static bool shield;
	public static int shield_qty;
	public static bool crashed;
	public float turn_speed = 18;
	public static bool turn_right;
	public static bool turn_left;
	
	// Camera.
	public GameObject camera_obj;
	
	/// <summary>
	/// Current velocity for SmoothDamp, passed by ref and updated each frame; it must persist
	/// between frames for the easing to work.
	/// </summary>
	public float yVelocity = 0.3f;
	public float smoothTime = 0.3f;
	
	// Restart GUI.
	public GameObject scoretable_restart;
	
	public AudioClip audio_crash;
	public AudioClip audio_turbo;
	
	public GameObject effect_explosion;
	
	// Take screenshot.
	public GameObject take_screenshot;

	// Player Position Cube.
	public Transform player_position;

	public GameObject camera_point;
	public float camera_point_speed = 40;
	
void Start () {
	// Overwrites any inspector value, so the camera point always starts its post-crash drift at
	// 40.
	camera_point_speed = 40;
	crashed = false;
	speed = 30;
	turbo = false;
	turbo_qty = 1;
	turbo_speed = 1;
	braking = false;
	shield = false;
	turn_right = false;
	turn_left = false;

}

void Update () {
	if (Controller.paused == true) GetComponent<AudioSource>().volume = 0;
	if (Controller.paused == false) GetComponent<AudioSource>().volume = 1;

	speed_show = speed;

	// Movimentos.
	if (Controller.can_play == true){
		transform.LookAt(player_position);
		float newX = Mathf.SmoothDamp (transform.position.x, player_position.transform.position.x, ref yVelocity, smoothTime);
		
		transform.position = new Vector3 (newX, transform.position.y, transform.position.z);

		if (accelerating == true && braking == false){
			// The bands run in sequence, so a frame can cross one and add twice: at speed 59.5 and
			// deltaTime 0.02, +1.2 gives 60.7, then +0.4 gives 61.1; above 100 there is no gain.
			if (speed <= 60) speed = speed + 60*Time.deltaTime;
			if (speed > 60 && speed <= 80) speed = speed + 20*Time.deltaTime;
			if (speed > 80 && speed <= 100) speed = speed + 12*Time.deltaTime;
		}

		if (turbo == true && speed <= 120 && braking == false) speed = speed + 50*Time.deltaTime;

		if (accelerating == false && turbo == false && braking == false) if (speed > 0) speed = speed - 10*Time.deltaTime;

		if (braking == true){
			if (speed > 0) speed = speed - 80 * Time.deltaTime;
		}

		if (speed < 0) speed = 0;

		// Engine pitch follows speed, e.g. 60 gives 0.6; at or below 10 it holds 0.2.
		if (speed > 10) GetComponent<AudioSource>().pitch = speed / 100;
		if (speed <= 10) GetComponent<AudioSource>().pitch = 0.2f;

		// Mover pra frente.
		float moveZ = transform.position.z + speed * Time.deltaTime;
		Vector3 position = transform.position;
		position.z = moveZ;
		transform.position = position;

		// The target runs at speed times turbo_speed; when that factor is 1 it keeps pace with the
		// player, which only follows its x.
		float moveZ_2 = player_position.transform.position.z + (speed * turbo_speed) * Time.deltaTime;
		Vector3 target_position = player_position.transform.position;
		target_position.z = moveZ_2;
		player_position.transform.position = target_position;

		// Turn.
		if (turn_right == true){
			// The limit is checked before moving, so x can pass 8 by up to one frame's step.
			if (player_position.transform.position.x < 8){
				float movex = player_position.transform.position.x + turn_speed*Time.deltaTime;
				Vector3 right_position = player_position.transform.position;
				right_position.x = movex;
				player_position.transform.position = right_position;
			}
		}

		if (turn_left == true){
			if (player_position.transform.position.x > -8){
				float movex_2 = player_position.transform.position.x - turn_speed*Time.deltaTime;
				Vector3 left_position = player_position.transform.position;
				left_position.x = movex_2;
				player_position.transform.position = left_position;
			}

		}

		if (speed < 10) turn_speed = 0;
		if (speed >= 10 && speed < 40) turn_speed = 10;
		if (speed >= 40) turn_speed = 18;
	}

	if (crashed == true){
		// Starting from 40 and losing 8 per second, the camera point comes to rest after 5
		// seconds.
		if (camera_point_speed > 0) camera_point_speed -= 8 * Time.deltaTime;
		if (camera_point_speed < 0) camera_point_speed = 0;
		
		float cameraZ = camera_point.transform.position.z + camera_point_speed * Time.deltaTime;
		Vector3 camera_position = camera_point.transform.position;
		camera_position.z = cameraZ;
		camera_point.transform.position = camera_position;
	}
}

IEnumerator Crash () {
	if (Controller.can_play == true){
		Controller.can_play = false;
		crashed = true;
		GetComponent<AudioSource>().Stop();
		GetComponent<AudioSource>().PlayOneShot(audio_crash);
		speed = 0;

		yield return new WaitForSeconds(1);

		Instantiate(scoretable_restart);
	}
}

IEnumerator Turbo () {
	if (turbo_qty == 1){
		GetComponent<AudioSource>().PlayOneShot(audio_turbo);
		turbo_qty = 0;
		turbo = true;
		// The single charge is spent before the 8-second wait, so a second call does nothing until
		// turbo_qty is set back to 1.
		yield return new WaitForSeconds(8);
		turbo = false;
	}
}

IEnumerator Shield () {
	if (shield_qty == 1){
		shield_qty = 0;
		shield = true;
		yield return new WaitForSeconds(12);
		shield = false;
	}
}
}
