/*
 * Sets Controller.player_object_01_item_l to this button's item_l only when
 * Controller.player_object is 1, then saves and plays a sound.
 */
using UnityEngine;

public class Button_item_l : MonoBehaviour 
{
	public int item_l = 1;

	void Set ()
	{
		if (Controller.player_object == 1) Controller.player_object_01_item_l = item_l;

		PlayerPrefs.SetInt("player_object_01_item_l", Controller.player_object_01_item_l);

		GameObject.Find("Audio_Controller").SendMessage("Audio_Tune", SendMessageOptions.DontRequireReceiver);
	}
}
