/*
 * Copies item_j into the shared item_j choice when Controller.player_object is 1, saves that
 * choice and plays a sound.
 */
using UnityEngine;

[System.Serializable]
public class Button_item_j : MonoBehaviour {

    public int item_j = 1;
    
    void Set() {

        if (Controller.player_object == 1) Controller.player_object_01_item_j = item_j;

        PlayerPrefs.SetInt ("player_object_01_item_j", Controller.player_object_01_item_j);

        GameObject.Find("Audio_Controller").SendMessage("Audio_Tune", SendMessageOptions.DontRequireReceiver);
        
    }
}
