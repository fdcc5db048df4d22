using UnityEngine;

/// <summary>
/// Holds the game's shared state. The race starts when its scene starts; the garage has no
/// Controller, so can_play stays false there.
/// </summary>
[System.Serializable]
public class Controller : MonoBehaviour {
	public static bool paused;
	public static bool can_play;
	public static int money;

	// The car being dressed in the garage; item i, j, k and l store choices only for car 1.
	public static int player_object = 1;

	public static int player_object_01_item_c;
	public static int player_object_02_item_c;
	public static int player_object_03_item_c;
	public static int player_object_04_item_c;
	public static int player_object_05_item_c;
	public static int player_object_06_item_c;
	public static int player_object_07_item_c;
	public static int player_object_08_item_c;
	public static int player_object_09_item_c;
	public static int player_object_10_item_c;

	public static int player_object_01_item_h;
	public static int player_object_01_item_i;
	public static int player_object_01_item_j;
	public static int player_object_01_item_k;
	public static int player_object_01_item_l;

void Start () {
	// Statics outlive a scene reload, so a restarted race plays again.
	can_play = true;
}
}
