/*
 * Removes a shop locker once its slot counts as unlocked, using a numeric index (locker_item_j)
 * instead of the object's name. Twenty static flags are shared by every instance, and a coroutine
 * destroys this locker once a second if the flag for its index equals 1. Unlock takes the price
 * from Controller.money, sets the flag for its index, saves money and all twenty flags to
 * PlayerPrefs, and destroys the locker. When money is short it plays a refusal sound and messages
 * the Shop object instead.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Button_Locker_item_j : MonoBehaviour {
    /// <summary>
    /// Public, so Unity serializes it and it can be set per instance in the Inspector. Only the
    /// values 1 to 20 select a flag.
    /// </summary>
    public int locker_item_j = 1;

    private float price = 5000;
    
    /// <summary>
    /// Flag N belongs to every locker whose locker_item_j is N, so two instances with the same
    /// index appear and disappear together.
    /// </summary>
    static public int locker_item_j_01 = 1;
    static public int locker_item_j_02 = 1;
    static public int locker_item_j_03 = 1;
    static public int locker_item_j_04 = 1;
    static public int locker_item_j_05 = 1;
    static public int locker_item_j_06 = 1;
    static public int locker_item_j_07 = 1;
    static public int locker_item_j_08 = 1;
    static public int locker_item_j_09 = 1;
    static public int locker_item_j_10 = 1;
    static public int locker_item_j_11 = 1;
    static public int locker_item_j_12 = 1;
    static public int locker_item_j_13 = 1;
    static public int locker_item_j_14 = 1;
    static public int locker_item_j_15 = 1;
    static public int locker_item_j_16 = 1;
    static public int locker_item_j_17 = 1;
    static public int locker_item_j_18 = 1;
    static public int locker_item_j_19 = 1;
    static public int locker_item_j_20 = 1;

    /// <summary>
    /// The tests compare the index, not the name. For example, index 7 with locker_item_j_07 at 1
    /// destroys the object on the first pass. With an index outside 1 to 20, no test matches and
    /// the loop runs for the object's whole life.
    /// </summary>
    IEnumerator Start() {
        while (true) {
            if (locker_item_j == 1 && locker_item_j_01 == 1) Destroy (gameObject);
            if (locker_item_j == 2 && locker_item_j_02 == 1) Destroy (gameObject);
            if (locker_item_j == 3 && locker_item_j_03 == 1) Destroy (gameObject);
            if (locker_item_j == 4 && locker_item_j_04 == 1) Destroy (gameObject);
            if (locker_item_j == 5 && locker_item_j_05 == 1) Destroy (gameObject);
            if (locker_item_j == 6 && locker_item_j_06 == 1) Destroy (gameObject);
            if (locker_item_j == 7 && locker_item_j_07 == 1) Destroy (gameObject);
            if (locker_item_j == 8 && locker_item_j_08 == 1) Destroy (gameObject);
            if (locker_item_j == 9 && locker_item_j_09 == 1) Destroy (gameObject);
            if (locker_item_j == 10 && locker_item_j_10 == 1) Destroy (gameObject);
            if (locker_item_j == 11 && locker_item_j_11 == 1) Destroy (gameObject);
            if (locker_item_j == 12 && locker_item_j_12 == 1) Destroy (gameObject);
            if (locker_item_j == 13 && locker_item_j_13 == 1) Destroy (gameObject);
            if (locker_item_j == 14 && locker_item_j_14 == 1) Destroy (gameObject);
            if (locker_item_j == 15 && locker_item_j_15 == 1) Destroy (gameObject);
            if (locker_item_j == 16 && locker_item_j_16 == 1) Destroy (gameObject);
            if (locker_item_j == 17 && locker_item_j_17 == 1) Destroy (gameObject);
            if (locker_item_j == 18 && locker_item_j_18 == 1) Destroy (gameObject);
            if (locker_item_j == 19 && locker_item_j_19 == 1) Destroy (gameObject);
            if (locker_item_j == 20 && locker_item_j_20 == 1) Destroy (gameObject);

            yield return new WaitForSeconds (1);
        }       
    }

    void Unlock() {
        // price is a float, so the comparison and subtraction are done in float and cast back to
        // int: money 5000 passes and leaves 0, while 4999 goes to the else branch.
        if (Controller.money >= price) {

            Controller.money = (int)(Controller.money - price);
            PlayerPrefs.SetInt ("money", Controller.money);

            // GameObject.Find returns null when no active object has that name, and calling
            // SendMessage on null throws. DontRequireReceiver only silences the case where the
            // found object has no matching method.
            GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver); 

            // Maps the index to its flag. An index outside 1 to 20 sets no flag, but the price has
            // still been deducted and saved.
            if (locker_item_j == 1) locker_item_j_01 = 1;
            if (locker_item_j == 2) locker_item_j_02 = 1;
            if (locker_item_j == 3) locker_item_j_03 = 1;
            if (locker_item_j == 4) locker_item_j_04 = 1;
            if (locker_item_j == 5) locker_item_j_05 = 1;
            if (locker_item_j == 6) locker_item_j_06 = 1;
            if (locker_item_j == 7) locker_item_j_07 = 1;
            if (locker_item_j == 8) locker_item_j_08 = 1;
            if (locker_item_j == 9) locker_item_j_09 = 1;
            if (locker_item_j == 10) locker_item_j_10 = 1;
            if (locker_item_j == 11) locker_item_j_11 = 1;
            if (locker_item_j == 12) locker_item_j_12 = 1;
            if (locker_item_j == 13) locker_item_j_13 = 1;
            if (locker_item_j == 14) locker_item_j_14 = 1;
            if (locker_item_j == 15) locker_item_j_15 = 1;
            if (locker_item_j == 16) locker_item_j_16 = 1;
            if (locker_item_j == 17) locker_item_j_17 = 1;
            if (locker_item_j == 18) locker_item_j_18 = 1;
            if (locker_item_j == 19) locker_item_j_19 = 1;
            if (locker_item_j == 20) locker_item_j_20 = 1;

            // Every flag is written, not just the one that changed, so the saved values match the
            // statics.
            PlayerPrefs.SetInt ("locker_item_j_01", locker_item_j_01);
            PlayerPrefs.SetInt ("locker_item_j_02", locker_item_j_02);
            PlayerPrefs.SetInt ("locker_item_j_03", locker_item_j_03);
            PlayerPrefs.SetInt ("locker_item_j_04", locker_item_j_04);
            PlayerPrefs.SetInt ("locker_item_j_05", locker_item_j_05);
            PlayerPrefs.SetInt ("locker_item_j_06", locker_item_j_06);
            PlayerPrefs.SetInt ("locker_item_j_07", locker_item_j_07);
            PlayerPrefs.SetInt ("locker_item_j_08", locker_item_j_08);
            PlayerPrefs.SetInt ("locker_item_j_09", locker_item_j_09);
            PlayerPrefs.SetInt ("locker_item_j_10", locker_item_j_10);
            PlayerPrefs.SetInt ("locker_item_j_11", locker_item_j_11);
            PlayerPrefs.SetInt ("locker_item_j_12", locker_item_j_12);
            PlayerPrefs.SetInt ("locker_item_j_13", locker_item_j_13);
            PlayerPrefs.SetInt ("locker_item_j_14", locker_item_j_14);
            PlayerPrefs.SetInt ("locker_item_j_15", locker_item_j_15);
            PlayerPrefs.SetInt ("locker_item_j_16", locker_item_j_16);
            PlayerPrefs.SetInt ("locker_item_j_17", locker_item_j_17);
            PlayerPrefs.SetInt ("locker_item_j_18", locker_item_j_18);
            PlayerPrefs.SetInt ("locker_item_j_19", locker_item_j_19);
            PlayerPrefs.SetInt ("locker_item_j_20", locker_item_j_20);

            // Runs after saving, so the purchase is stored even though this object is gone at the
            // end of the frame.
            Destroy (gameObject);
        } else { 
            // The refusal sound and the Shop message are sent by name; on the Shop object this
            // calls a method named Shop if one exists.
            GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);   
            GameObject.Find("Shop").SendMessage("Shop", SendMessageOptions.DontRequireReceiver);   
        }  
    }

}
