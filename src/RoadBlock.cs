/*
 * Moves a roadblock's parent forward, removes it once it falls 80 units behind the player, and
 * decides what a player collision does: with the shield up it scores 100 and sends the block
 * tumbling upward, otherwise it sends the player the Crash message.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RoadBlock : MonoBehaviour {
	public GameObject player;

	public GameObject effect_explosion;
	public GameObject effect_score;

	public bool exploded;
	
IEnumerator Start () {
	// Looks up the object named "Player", which Update needs for its distance check.
	player = GameObject.Find("Player");
	yield return new WaitForSeconds(1);

	// After a one-second wait, a parent placed left of x -0.09 has its rotation's y component
	// overwritten with 180.
	if (transform.parent.transform.position.x < -0.09f){
		Quaternion rotation = transform.parent.transform.rotation;
		rotation.y = 180;
		transform.parent.transform.rotation = rotation;
	}
}

void OnTriggerEnter(Collider other){
	if (Controller.can_play == true){
		if (other.transform.tag == "Player"){
			if (Player.shield == true){
				exploded = true;
				GameObject particles = Instantiate(effect_explosion);
				particles.transform.position = transform.position;
				particles.transform.parent = transform;
				Score_Controller.score = Score_Controller.score + 100;
				Instantiate(effect_score);
			}
			if (Player.shield == false) other.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
		}
	}
}

void Update () {
	transform.parent.transform.Translate(0, 0, 30 * Time.deltaTime);

	// Measured in world z, e.g. a player at 200 removes the block once it is below 120.
	if (transform.parent.transform.position.z < player.transform.position.z - 80) Destroy(transform.parent.gameObject);

	// Once exploded, the parent tumbles on every axis and rises 10 units per second until removed.
	if (exploded == true){
		Quaternion rotation_x = transform.parent.transform.localRotation;
		rotation_x.x = transform.parent.transform.localRotation.x + 10 * Time.deltaTime;
		transform.parent.transform.localRotation = rotation_x;

		Quaternion rotation_y = transform.parent.transform.localRotation;
		rotation_y.y = transform.parent.transform.localRotation.y + 10 * Time.deltaTime;
		transform.parent.transform.localRotation = rotation_y;

		Quaternion rotation_z = transform.parent.transform.localRotation;
		rotation_z.z = transform.parent.transform.localRotation.z + 10 * Time.deltaTime;
		transform.parent.transform.localRotation = rotation_z;

		Vector3 position = transform.parent.transform.position;
		position.y = transform.parent.transform.position.y + 10 * Time.deltaTime;
		transform.parent.transform.position = position;
	}
}
}
