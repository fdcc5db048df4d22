/*
 * Moves an obstacle forward unless move is cleared, optionally snaps it to x 0, and on any trigger
 * contact plays its animation and sound, then destroys it 0.6 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RoadBlock_01 : MonoBehaviour {
	public GameObject player;

	public bool move = true;
	public bool center;

	public GameObject roadblock;
	
IEnumerator Start () {
	if (center == true){
		Vector3 position = transform.position;
		position.x = 0;
		transform.position = position;
	}

	player = GameObject.Find("Player");
	yield return new WaitForSeconds(1);

	if (move == true){
		if (transform.position.x < -1){
			Quaternion rotation = transform.rotation;
			rotation.y = 180;
			transform.rotation = rotation;
		}
	}
}

IEnumerator OnTriggerEnter(Collider other){
	roadblock.GetComponent<Animation>().Play();
	GetComponent<AudioSource>().Play();
	yield return new WaitForSeconds(0.6f);
	Destroy(gameObject);
}

void Update () {
	if (move == true) transform.Translate(0, 0, 20 * Time.deltaTime);

	// Removed once it is 40 units behind the player in world z.
	if (transform.position.z < player.transform.position.z - 40) Destroy(gameObject);
}
}
