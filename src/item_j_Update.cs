/*
 * Shows this object's Renderer only when its @object number matches the shared choice in
 * Controller.player_object_01_item_j. Start applies the choice once, treating 0 as choice 1, and
 * then starts a coroutine that reapplies it every 0.2 seconds. Each pass does this only while
 * Controller.can_play is false, so a change made while play is allowed shows up only after
 * can_play turns false. Several objects with different @object numbers can share one choice, and
 * only the matching one stays visible. The GameObject needs a Renderer, because every pass calls
 * GetComponent<Renderer>().
 */
using UnityEngine;
using System.Collections;

public class item_j_Update : MonoBehaviour 
{
	public int @object = 1;

	void Start () 
	{
		// This writes to the shared static field, so every other reader of Controller also sees 1
		// from then on. The default is applied only here, not in the loop.
		if (Controller.player_object_01_item_j == 0) Controller.player_object_01_item_j = 1;

		// For each choice from 1 to 8, the renderer is on when @object equals the choice and off
		// otherwise: choice 3 shows the object whose @object is 3 and hides the one whose @object
		// is 5. A choice outside 1 to 8 matches none of the pairs and leaves the renderer as it
		// was.
		if (Controller.player_object_01_item_j == 1 && @object == 1) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_j == 1 && @object != 1) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_j == 2 && @object == 2) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_j == 2 && @object != 2) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_j == 3 && @object == 3) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_j == 3 && @object != 3) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_j == 4 && @object == 4) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_j == 4 && @object != 4) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_j == 5 && @object == 5) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_j == 5 && @object != 5) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_j == 6 && @object == 6) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_j == 6 && @object != 6) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_j == 7 && @object == 7) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_j == 7 && @object != 7) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_j == 8 && @object == 8) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_j == 8 && @object != 8) GetComponent<Renderer>().enabled = false;

		// The initial pass above runs before the coroutine, so the right item is shown on the
		// first frame whatever can_play is.
		StartCoroutine(While_Update());
	}

	IEnumerator While_Update ()
	{
		while (true)
		{
			// While can_play is true the renderer states are left alone.
			if (Controller.can_play == false)
			{
				if (Controller.player_object_01_item_j == 1 && @object == 1) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_j == 1 && @object != 1) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_j == 2 && @object == 2) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_j == 2 && @object != 2) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_j == 3 && @object == 3) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_j == 3 && @object != 3) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_j == 4 && @object == 4) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_j == 4 && @object != 4) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_j == 5 && @object == 5) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_j == 5 && @object != 5) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_j == 6 && @object == 6) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_j == 6 && @object != 6) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_j == 7 && @object == 7) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_j == 7 && @object != 7) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_j == 8 && @object == 8) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_j == 8 && @object != 8) GetComponent<Renderer>().enabled = false;
			}

			// Each wait of 0.2 seconds caps how long a new choice can take to appear at about that
			// long once can_play is false.
			yield return new WaitForSeconds(0.2f);
		}
	}
}
