using UnityEngine;

[System.Serializable]
public class Score_Controller : MonoBehaviour {
	// RoadBlock adds 100 for each block hit under the shield.
	public static int score;
}
