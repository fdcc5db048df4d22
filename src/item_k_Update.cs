/*
 * Keeps this object's Renderer on only when its @object number equals
 * Controller.player_object_01_item_k. Start applies the current choice once and starts a coroutine
 * that repeats the same test every 0.2 seconds. The repeat only runs while Controller.can_play is
 * false, so the choice is re-read only while can_play is false. There is no default for 0 here, so
 * with no choice set, every renderer keeps its state from the scene. A Renderer must be on the
 * same GameObject.
 */
using UnityEngine;
using System.Collections;

public class item_k_Update : MonoBehaviour 
{
	public int @object = 1;

	void Start () 
	{
		// Choices 1 to 8 each turn the matching object on and every other one off: with choice 2,
		// @object 2 is shown and @object 7 hidden. Values such as 0 or 9 fall through all tests.
		if (Controller.player_object_01_item_k == 1 && @object == 1) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_k == 1 && @object != 1) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_k == 2 && @object == 2) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_k == 2 && @object != 2) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_k == 3 && @object == 3) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_k == 3 && @object != 3) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_k == 4 && @object == 4) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_k == 4 && @object != 4) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_k == 5 && @object == 5) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_k == 5 && @object != 5) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_k == 6 && @object == 6) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_k == 6 && @object != 6) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_k == 7 && @object == 7) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_k == 7 && @object != 7) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_k == 8 && @object == 8) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_k == 8 && @object != 8) GetComponent<Renderer>().enabled = false;

		// Starting the loop after the first pass means the display is correct from the start, even
		// if can_play is already true.
		StartCoroutine(While_Update());
	}

	IEnumerator While_Update ()
	{
		while (true)
		{
			// Renderers are only updated while can_play is false; while it is true they keep
			// whatever state they last had.
			if (Controller.can_play == false)
			{
				if (Controller.player_object_01_item_k == 1 && @object == 1) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_k == 1 && @object != 1) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_k == 2 && @object == 2) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_k == 2 && @object != 2) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_k == 3 && @object == 3) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_k == 3 && @object != 3) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_k == 4 && @object == 4) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_k == 4 && @object != 4) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_k == 5 && @object == 5) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_k == 5 && @object != 5) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_k == 6 && @object == 6) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_k == 6 && @object != 6) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_k == 7 && @object == 7) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_k == 7 && @object != 7) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_k == 8 && @object == 8) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_k == 8 && @object != 8) GetComponent<Renderer>().enabled = false;
			}

			// The 0.2-second wait spaces out the checks, so a changed choice can take up to that
			// long to show.
			yield return new WaitForSeconds(0.2f);
		}
	}
}
