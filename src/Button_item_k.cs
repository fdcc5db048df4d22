/*
 * Sets Controller.player_object_01_item_k to this button's item_k only when
 * Controller.player_object is 1, then saves and plays a sound.
 */
using UnityEngine;

public class Button_item_k : MonoBehaviour 
{
	public int item_k = 1;

	void Set ()
	{
		if (Controller.player_object == 1) Controller.player_object_01_item_k = item_k;

		PlayerPrefs.SetInt("player_object_01_item_k", Controller.player_object_01_item_k);

		GameObject.Find("Audio_Controller").SendMessage("Audio_Tune", SendMessageOptions.DontRequireReceiver);
	}
}
