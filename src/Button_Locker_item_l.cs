/*
 * Charges 5000 to unlock one of eight locker slots, chosen by the GameObject's name (locker_01 to
 * locker_08), and removes the locker once that slot's static flag is 1. A coroutine started from
 * Start re-reads the flag every second, so any code that sets the public static flag while this
 * object exists sees the locker disappear shortly after. Unlock spends Controller.money and
 * persists the money and all eight l flags through PlayerPrefs before destroying the object. With
 * too little money it only plays a sound and sends the Shop message.
 */
using UnityEngine;
using System.Collections;

public class Button_Locker_item_l : MonoBehaviour 
{
	private int locker_item_l = 1;
	private float price = 5000;
	public static int locker_item_l_01 = 1;
	public static int locker_item_l_02 = 1;
	public static int locker_item_l_03 = 1;
	public static int locker_item_l_04 = 1;
	public static int locker_item_l_05 = 1;
	public static int locker_item_l_06 = 1;
	public static int locker_item_l_07 = 1;
	public static int locker_item_l_08 = 1;

	/// <summary>
	/// The loop never exits by itself; it stops when Destroy takes effect on this object. Each name
	/// can match at most one test, so Destroy is requested once per pass.
	/// </summary>
	IEnumerator Start ()
	{
		while (true)
		{
			if (transform.name == "locker_01" && locker_item_l_01 == 1) Destroy(gameObject);
			if (transform.name == "locker_02" && locker_item_l_02 == 1) Destroy(gameObject);
			if (transform.name == "locker_03" && locker_item_l_03 == 1) Destroy(gameObject);
			if (transform.name == "locker_04" && locker_item_l_04 == 1) Destroy(gameObject);
			if (transform.name == "locker_05" && locker_item_l_05 == 1) Destroy(gameObject);
			if (transform.name == "locker_06" && locker_item_l_06 == 1) Destroy(gameObject);
			if (transform.name == "locker_07" && locker_item_l_07 == 1) Destroy(gameObject);
			if (transform.name == "locker_08" && locker_item_l_08 == 1) Destroy(gameObject);

			yield return new WaitForSeconds(1);
		}
	}

	/// <summary>
	/// Private, so it is only reachable by name through Unity messaging. The check uses &gt;=
	/// against the float price, so a balance of exactly 5000 succeeds.
	/// </summary>
	void Unlock () 
	{
		if (Controller.money >= price) 
		{
			// Worked example: money 5000 gives (int)(5000f - 5000f) = 0, which is saved under the
			// money key.
			Controller.money = (int)(Controller.money - price);
			PlayerPrefs.SetInt("money", Controller.money);
			GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);

			// A name outside locker_01 to locker_08 changes no flag, yet money is still taken and
			// the object destroyed.
			if (transform.name == "locker_01") locker_item_l_01 = 1;
			if (transform.name == "locker_02") locker_item_l_02 = 1;
			if (transform.name == "locker_03") locker_item_l_03 = 1;
			if (transform.name == "locker_04") locker_item_l_04 = 1;
			if (transform.name == "locker_05") locker_item_l_05 = 1;
			if (transform.name == "locker_06") locker_item_l_06 = 1;
			if (transform.name == "locker_07") locker_item_l_07 = 1;
			if (transform.name == "locker_08") locker_item_l_08 = 1;

			// Every flag is saved each time, keyed locker_item_l_01 to locker_item_l_08, matching
			// the static field names.
			PlayerPrefs.SetInt("locker_item_l_01", locker_item_l_01);
			PlayerPrefs.SetInt("locker_item_l_02", locker_item_l_02);
			PlayerPrefs.SetInt("locker_item_l_03", locker_item_l_03);
			PlayerPrefs.SetInt("locker_item_l_04", locker_item_l_04);
			PlayerPrefs.SetInt("locker_item_l_05", locker_item_l_05);
			PlayerPrefs.SetInt("locker_item_l_06", locker_item_l_06);
			PlayerPrefs.SetInt("locker_item_l_07", locker_item_l_07);
			PlayerPrefs.SetInt("locker_item_l_08", locker_item_l_08);

			Destroy(gameObject);
		}
		else
		{
			// Both Find calls need objects with these exact names in the scene, since calling
			// SendMessage on a null result throws.
			GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
			GameObject.Find("Shop").SendMessage("Shop", SendMessageOptions.DontRequireReceiver);
		}
	}
}
