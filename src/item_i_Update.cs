/*
 * Shows one variant of an item and hides the others. Each instance holds a number in @object and
 * enables its Renderer only when that number equals the shared choice
 * Controller.player_object_01_item_i, which Button_item_i sets and saves. Start applies this rule
 * once, then starts a coroutine that reapplies it every 0.2 seconds while Controller.can_play is
 * false. As a result, a new choice becomes visible within a fifth of a second.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class item_i_Update : MonoBehaviour {
 
    /// <summary>
    /// The variant number this renderer stands for; the @ lets the keyword object be used as a
    /// field name. Here 0 to 8 are covered, so an instance holding 0 can be shown.
    /// </summary>
    public int @object = 1;

    void Start(){

     	// Each pair of tests covers one value of the choice. For example, choice 0 enables the
     	// instance holding 0 and disables one holding 4, and choice 4 does the reverse. A choice
     	// outside 0 to 8 matches no pair and leaves the renderer untouched. A Renderer must be on
     	// this object, or the first matching assignment throws.
     	if (Controller.player_object_01_item_i == 0 && @object == 0) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_i == 0 && @object != 0) GetComponent<Renderer>().enabled = false;

        if (Controller.player_object_01_item_i == 1 && @object == 1) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_i == 1 && @object != 1) GetComponent<Renderer>().enabled = false;

        if (Controller.player_object_01_item_i == 2 && @object == 2) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_i == 2 && @object != 2) GetComponent<Renderer>().enabled = false;

        if (Controller.player_object_01_item_i == 3 && @object == 3) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_i == 3 && @object != 3) GetComponent<Renderer>().enabled = false;

        if (Controller.player_object_01_item_i == 4 && @object == 4) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_i == 4 && @object != 4) GetComponent<Renderer>().enabled = false;

        if (Controller.player_object_01_item_i == 5 && @object == 5) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_i == 5 && @object != 5) GetComponent<Renderer>().enabled = false;

        if (Controller.player_object_01_item_i == 6 && @object == 6) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_i == 6 && @object != 6) GetComponent<Renderer>().enabled = false;

        if (Controller.player_object_01_item_i == 7 && @object == 7) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_i == 7 && @object != 7) GetComponent<Renderer>().enabled = false;

        if (Controller.player_object_01_item_i == 8 && @object == 8) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_i == 8 && @object != 8) GetComponent<Renderer>().enabled = false;


        // StartCoroutine runs the loop body at once up to its first yield, so when can_play is
        // false the rule is applied a second time in this same call.
        StartCoroutine(While_Update());
    }

    IEnumerator While_Update() {
        while (true) {
            // While can_play is true the loop still wakes but changes nothing. A choice saved by
            // Button_item_i at that time only shows once can_play turns false, or when the object
            // starts again.
            if (Controller.can_play == false)
            {
                // These are the same tests as in Start. A change to the covered range has to be
                // made in both places, or the first display and later updates disagree.
                if (Controller.player_object_01_item_i == 0 && @object == 0) GetComponent<Renderer>().enabled = true;
                if (Controller.player_object_01_item_i == 0 && @object != 0) GetComponent<Renderer>().enabled = false;

                if (Controller.player_object_01_item_i == 1 && @object == 1) GetComponent<Renderer>().enabled = true;
                if (Controller.player_object_01_item_i == 1 && @object != 1) GetComponent<Renderer>().enabled = false;

                if (Controller.player_object_01_item_i == 2 && @object == 2) GetComponent<Renderer>().enabled = true;
                if (Controller.player_object_01_item_i == 2 && @object != 2) GetComponent<Renderer>().enabled = false;

                if (Controller.player_object_01_item_i == 3 && @object == 3) GetComponent<Renderer>().enabled = true;
                if (Controller.player_object_01_item_i == 3 && @object != 3) GetComponent<Renderer>().enabled = false;

                if (Controller.player_object_01_item_i == 4 && @object == 4) GetComponent<Renderer>().enabled = true;
                if (Controller.player_object_01_item_i == 4 && @object != 4) GetComponent<Renderer>().enabled = false;

                if (Controller.player_object_01_item_i == 5 && @object == 5) GetComponent<Renderer>().enabled = true;
                if (Controller.player_object_01_item_i == 5 && @object != 5) GetComponent<Renderer>().enabled = false;

                if (Controller.player_object_01_item_i == 6 && @object == 6) GetComponent<Renderer>().enabled = true;
                if (Controller.player_object_01_item_i == 6 && @object != 6) GetComponent<Renderer>().enabled = false;

                if (Controller.player_object_01_item_i == 7 && @object == 7) GetComponent<Renderer>().enabled = true;
                if (Controller.player_object_01_item_i == 7 && @object != 7) GetComponent<Renderer>().enabled = false;

                if (Controller.player_object_01_item_i == 8 && @object == 8) GetComponent<Renderer>().enabled = true;
                if (Controller.player_object_01_item_i == 8 && @object != 8) GetComponent<Renderer>().enabled = false;
            }

            // The loop has no exit; it stops only when the object is destroyed or deactivated.
            yield return new WaitForSeconds (0.2f);
        }
    }  

}
