/*
 * Shows one variant of an item and hides the others. Each instance holds a number in @object and
 * enables its Renderer only when that number equals the shared choice
 * Controller.player_object_01_item_h. Start applies this rule once, then starts a coroutine that
 * reapplies it every 0.2 seconds while Controller.can_play is false. As a result, a choice changed
 * at that time shows up without reloading the scene.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class item_h_Update : MonoBehaviour {
 
    /// <summary>
    /// The variant number this renderer stands for; the @ lets the keyword object be used as a
    /// field name. Only 1 to 8 can ever be shown.
    /// </summary>
    public int @object = 1;

    /// <summary>
    /// Each pair of tests covers one value of the choice. For example, choice 3 enables the
    /// instance holding 3 and disables those holding 1, 5 or any other number. A choice outside 1
    /// to 8 matches no pair and leaves the renderer as it was. A Renderer must be on this object,
    /// or the first matching assignment throws.
    /// </summary>
    void Start(){
    	if (Controller.player_object_01_item_h == 1 && @object == 1) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_h == 1 && @object != 1) GetComponent<Renderer>().enabled = false;

        if (Controller.player_object_01_item_h == 2 && @object == 2) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_h == 2 && @object != 2) GetComponent<Renderer>().enabled = false;

        if (Controller.player_object_01_item_h == 3 && @object == 3) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_h == 3 && @object != 3) GetComponent<Renderer>().enabled = false;

        if (Controller.player_object_01_item_h == 4 && @object == 4) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_h == 4 && @object != 4) GetComponent<Renderer>().enabled = false;

        if (Controller.player_object_01_item_h == 5 && @object == 5) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_h == 5 && @object != 5) GetComponent<Renderer>().enabled = false;

        if (Controller.player_object_01_item_h == 6 && @object == 6) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_h == 6 && @object != 6) GetComponent<Renderer>().enabled = false;

        if (Controller.player_object_01_item_h == 7 && @object == 7) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_h == 7 && @object != 7) GetComponent<Renderer>().enabled = false;

        if (Controller.player_object_01_item_h == 8 && @object == 8) GetComponent<Renderer>().enabled = true;
        if (Controller.player_object_01_item_h == 8 && @object != 8) GetComponent<Renderer>().enabled = false;

        // StartCoroutine runs the loop body at once up to its first yield, so when can_play is
        // false the rule is applied a second time in this same call.
        StartCoroutine(While_Update());
    }

    IEnumerator While_Update() {
    	while (true) {
    		// While can_play is true the loop still wakes every 0.2 seconds but changes nothing,
    		// so the variant shown stays fixed.
    		if (Controller.can_play == false)
    		{
    			if (Controller.player_object_01_item_h == 1 && @object == 1) GetComponent<Renderer>().enabled = true;
		        if (Controller.player_object_01_item_h == 1 && @object != 1) GetComponent<Renderer>().enabled = false;

		        if (Controller.player_object_01_item_h == 2 && @object == 2) GetComponent<Renderer>().enabled = true;
		        if (Controller.player_object_01_item_h == 2 && @object != 2) GetComponent<Renderer>().enabled = false;

		        if (Controller.player_object_01_item_h == 3 && @object == 3) GetComponent<Renderer>().enabled = true;
		        if (Controller.player_object_01_item_h == 3 && @object != 3) GetComponent<Renderer>().enabled = false;

		        if (Controller.player_object_01_item_h == 4 && @object == 4) GetComponent<Renderer>().enabled = true;
		        if (Controller.player_object_01_item_h == 4 && @object != 4) GetComponent<Renderer>().enabled = false;

		        if (Controller.player_object_01_item_h == 5 && @object == 5) GetComponent<Renderer>().enabled = true;
		        if (Controller.player_object_01_item_h == 5 && @object != 5) GetComponent<Renderer>().enabled = false;

		        if (Controller.player_object_01_item_h == 6 && @object == 6) GetComponent<Renderer>().enabled = true;
		        if (Controller.player_object_01_item_h == 6 && @object != 6) GetComponent<Renderer>().enabled = false;

		        if (Controller.player_object_01_item_h == 7 && @object == 7) GetComponent<Renderer>().enabled = true;
		        if (Controller.player_object_01_item_h == 7 && @object != 7) GetComponent<Renderer>().enabled = false;

		        if (Controller.player_object_01_item_h == 8 && @object == 8) GetComponent<Renderer>().enabled = true;
		        if (Controller.player_object_01_item_h == 8 && @object != 8) GetComponent<Renderer>().enabled = false;
    		}

            // The loop has no exit; it stops only when the object is destroyed or deactivated.
            yield return new WaitForSeconds (0.2f);
        }
    }  
}
