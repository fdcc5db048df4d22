/*
 * Removes a shop locker once its slot counts as unlocked. Each instance matches its GameObject
 * name against eight static flags that all instances share, and a coroutine destroys the object
 * whenever its flag equals 1. Unlock takes the price from Controller.money, sets the matching
 * flag, saves money and every flag to PlayerPrefs and destroys the locker. When money is short it
 * plays a refusal sound and messages the Shop object instead.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Button_Locker_item_i : MonoBehaviour {

    private int locker_item_i = 1;

    private float price = 5000;
    
    /// <summary>
    /// One flag per locker name, shared by every instance; 1 is the value that both Start and
    /// Unlock treat as unlocked.
    /// </summary>
    static public int locker_item_i_01 = 1;
    static public int locker_item_i_02 = 1;
    static public int locker_item_i_03 = 1;
    static public int locker_item_i_04 = 1;
    static public int locker_item_i_05 = 1;
    static public int locker_item_i_06 = 1;
    static public int locker_item_i_07 = 1;
    static public int locker_item_i_08 = 1;

    /// <summary>
    /// Rechecks once a second so a flag changed while the locker is on screen still removes it.
    /// Destroy takes effect at the end of the frame, and the loop ends with the object.
    /// </summary>
    IEnumerator Start() {
        while (true) {
            if (transform.name == "locker_01" && locker_item_i_01 == 1) Destroy (gameObject);
            if (transform.name == "locker_02" && locker_item_i_02 == 1) Destroy (gameObject);
            if (transform.name == "locker_03" && locker_item_i_03 == 1) Destroy (gameObject);
            if (transform.name == "locker_04" && locker_item_i_04 == 1) Destroy (gameObject);
            if (transform.name == "locker_05" && locker_item_i_05 == 1) Destroy (gameObject);
            if (transform.name == "locker_06" && locker_item_i_06 == 1) Destroy (gameObject);
            if (transform.name == "locker_07" && locker_item_i_07 == 1) Destroy (gameObject);
            if (transform.name == "locker_08" && locker_item_i_08 == 1) Destroy (gameObject);

            yield return new WaitForSeconds (1);
        }       
    }

    void Unlock() {
        // price is a float, so money is compared and subtracted as a float and then cast back to
        // int: 7200 becomes 2200. Not every integer above 16,777,216 is exact as a float.
        if (Controller.money >= price) {

            Controller.money = (int)(Controller.money - price);
            PlayerPrefs.SetInt ("money", Controller.money);

            GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver); 

            if (transform.name == "locker_01") locker_item_i_01 = 1;
            if (transform.name == "locker_02") locker_item_i_02 = 1;
            if (transform.name == "locker_03") locker_item_i_03 = 1;
            if (transform.name == "locker_04") locker_item_i_04 = 1;
            if (transform.name == "locker_05") locker_item_i_05 = 1;
            if (transform.name == "locker_06") locker_item_i_06 = 1;
            if (transform.name == "locker_07") locker_item_i_07 = 1;
            if (transform.name == "locker_08") locker_item_i_08 = 1;

            // All eight flags are written, not just the one that changed, so the saved values
            // match the statics.
            PlayerPrefs.SetInt ("locker_item_i_01", locker_item_i_01);
            PlayerPrefs.SetInt ("locker_item_i_02", locker_item_i_02);
            PlayerPrefs.SetInt ("locker_item_i_03", locker_item_i_03);
            PlayerPrefs.SetInt ("locker_item_i_04", locker_item_i_04);
            PlayerPrefs.SetInt ("locker_item_i_05", locker_item_i_05);
            PlayerPrefs.SetInt ("locker_item_i_06", locker_item_i_06);
            PlayerPrefs.SetInt ("locker_item_i_07", locker_item_i_07);
            PlayerPrefs.SetInt ("locker_item_i_08", locker_item_i_08);

            Destroy (gameObject);
        } else { 
            GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);   
            GameObject.Find("Shop").SendMessage("Shop", SendMessageOptions.DontRequireReceiver);   
        }  
    }

}
