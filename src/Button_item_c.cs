/*
 * Stores this component's button value as the item choice for the one of ten player slots that
 * Controller.player_object selects. It then saves all ten slot values to PlayerPrefs and asks the
 * Audio_Controller object to run Audio_Tune. Set reads and writes static Controller fields that
 * other code shares, so the current slot must be chosen before Set is called.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Button_item_c : MonoBehaviour {
	/// <summary>
	/// Each button instance carries its own item number, which is copied into the selected slot.
	/// </summary>
	public int button = 1;

	public virtual void Set() {
		// At most one branch matches. If player_object is outside 1 to 10, no slot changes, but
		// all ten are still saved below.
		if (Controller.player_object == 1)
			Controller.player_object_01_item_c = button;

		if (Controller.player_object == 2)
			Controller.player_object_02_item_c = button;

		if (Controller.player_object == 3)
			Controller.player_object_03_item_c = button;

		if (Controller.player_object == 4)
			Controller.player_object_04_item_c = button;

		if (Controller.player_object == 5)
			Controller.player_object_05_item_c = button;

		if (Controller.player_object == 6)
			Controller.player_object_06_item_c = button;

		if (Controller.player_object == 7)
			Controller.player_object_07_item_c = button;

		if (Controller.player_object == 8)
			Controller.player_object_08_item_c = button;

		if (Controller.player_object == 9)
			Controller.player_object_09_item_c = button;

		if (Controller.player_object == 10)
			Controller.player_object_10_item_c = button;

		// Every slot is written, not just the changed one, so PlayerPrefs matches all ten static
		// values after each call.
		PlayerPrefs.SetInt("player_object_01_item_c", Controller.player_object_01_item_c);

		PlayerPrefs.SetInt("player_object_02_item_c", Controller.player_object_02_item_c);

		PlayerPrefs.SetInt("player_object_03_item_c", Controller.player_object_03_item_c);

		PlayerPrefs.SetInt("player_object_04_item_c", Controller.player_object_04_item_c);

		PlayerPrefs.SetInt("player_object_05_item_c", Controller.player_object_05_item_c);

		PlayerPrefs.SetInt("player_object_06_item_c", Controller.player_object_06_item_c);

		PlayerPrefs.SetInt("player_object_07_item_c", Controller.player_object_07_item_c);

		PlayerPrefs.SetInt("player_object_08_item_c", Controller.player_object_08_item_c);

		PlayerPrefs.SetInt("player_object_09_item_c", Controller.player_object_09_item_c);

		PlayerPrefs.SetInt("player_object_10_item_c", Controller.player_object_10_item_c);

		// If no active object is named Audio_Controller, Find returns null and this line throws.
		// DontRequireReceiver only tolerates a missing Audio_Tune method.
		GameObject.Find("Audio_Controller").SendMessage("Audio_Tune", SendMessageOptions.DontRequireReceiver);
	}

	public virtual void Main() {
	}
}
