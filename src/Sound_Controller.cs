using UnityEngine;

[System.Serializable]
public class Sound_Controller : MonoBehaviour {
	// Sound level, cycled 1 to 4 by Buttons.Button_Sound.
	public static int sound = 1;
}
