using UnityEngine;

[System.Serializable]
public class Controller_Times : MonoBehaviour {
	// Drift multiplier: 2 gives 80 drift points per second.
	public static int times = 1;
}
