/*
 * Shows this object's Renderer only when its @object number equals
 * Controller.player_object_01_item_l, the shared choice for this slot. Start applies the choice
 * once, then a coroutine reapplies it every 0.2 seconds while Controller.can_play is false.
 * Objects given different @object values under one choice act as a set where at most one is
 * visible at a time. A choice of 0 or above 8 matches nothing and changes no renderer. Each object
 * must carry a Renderer for GetComponent<Renderer>() to work.
 */
using UnityEngine;
using System.Collections;

public class item_l_Update : MonoBehaviour 
{
	public int @object = 1;

	void Start () 
	{
		// Each pair of tests settles one choice from 1 to 8: with choice 4, @object 4 becomes
		// visible and any other @object is hidden. Values outside 1 to 8 match no pair and change
		// nothing.
		if (Controller.player_object_01_item_l == 1 && @object == 1) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_l == 1 && @object != 1) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_l == 2 && @object == 2) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_l == 2 && @object != 2) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_l == 3 && @object == 3) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_l == 3 && @object != 3) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_l == 4 && @object == 4) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_l == 4 && @object != 4) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_l == 5 && @object == 5) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_l == 5 && @object != 5) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_l == 6 && @object == 6) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_l == 6 && @object != 6) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_l == 7 && @object == 7) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_l == 7 && @object != 7) GetComponent<Renderer>().enabled = false;
		if (Controller.player_object_01_item_l == 8 && @object == 8) GetComponent<Renderer>().enabled = true;
		if (Controller.player_object_01_item_l == 8 && @object != 8) GetComponent<Renderer>().enabled = false;

		// The one-time pass above runs whatever can_play is, and the coroutine then keeps the
		// display in step with later changes.
		StartCoroutine(While_Update());
	}

	IEnumerator While_Update ()
	{
		while (true)
		{
			// This test limits updates to times when can_play is false; while it is true, renderer
			// states stay as they are.
			if (Controller.can_play == false)
			{
				if (Controller.player_object_01_item_l == 1 && @object == 1) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_l == 1 && @object != 1) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_l == 2 && @object == 2) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_l == 2 && @object != 2) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_l == 3 && @object == 3) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_l == 3 && @object != 3) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_l == 4 && @object == 4) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_l == 4 && @object != 4) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_l == 5 && @object == 5) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_l == 5 && @object != 5) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_l == 6 && @object == 6) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_l == 6 && @object != 6) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_l == 7 && @object == 7) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_l == 7 && @object != 7) GetComponent<Renderer>().enabled = false;
				if (Controller.player_object_01_item_l == 8 && @object == 8) GetComponent<Renderer>().enabled = true;
				if (Controller.player_object_01_item_l == 8 && @object != 8) GetComponent<Renderer>().enabled = false;
			}

			// The loop never ends by itself; it runs until the object or this component is
			// destroyed or disabled, re-checking every 0.2 seconds.
			yield return new WaitForSeconds(0.2f);
		}
	}
}
