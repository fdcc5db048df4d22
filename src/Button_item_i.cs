/*
 * Copies item_i into the shared item_i choice when Controller.player_object is 1, saves that
 * choice and plays a sound.
 */
using UnityEngine;

[System.Serializable]
public class Button_item_i : MonoBehaviour {

    public int item_i = 1;
    
    void Set() {

        if (Controller.player_object == 1) Controller.player_object_01_item_i = item_i;

        PlayerPrefs.SetInt ("player_object_01_item_i", Controller.player_object_01_item_i);

        GameObject.Find("Audio_Controller").SendMessage("Audio_Tune", SendMessageOptions.DontRequireReceiver);
        
    }
}
