/*
 * Runs a shield timer bar: it shrinks the bar's height by 0.07 per second while play continues,
 * holds it at zero, and destroys its parent after 12 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Shield_Controller : MonoBehaviour {
IEnumerator Start () {
	yield return new WaitForSeconds(12);
	Destroy (transform.parent.gameObject);
}

void Update () {
	if (Controller.can_play == true){
		Vector3 scale = GetComponent<RectTransform>().localScale;
		scale.y = GetComponent<RectTransform>().localScale.y - 0.07f * Time.deltaTime;
		GetComponent<RectTransform>().localScale = scale;
	}

	if (GetComponent<RectTransform>().localScale.y <= 0){
		Vector3 scale_zero = GetComponent<RectTransform>().localScale;
		scale_zero.y = 0;
		GetComponent<RectTransform>().localScale = scale_zero;
	}
}
}
