/*
 * Charges a fixed price to unlock one of eight locker slots, chosen by this GameObject's name
 * (locker_01 to locker_08), and removes the locker object once its slot's static flag reads 1.
 * Start keeps polling its own slot's flag each second, so a public static flag changed by any code
 * while the object exists takes effect within about a second. Unlock takes money from
 * Controller.money, saves the money and all eight flags to PlayerPrefs, then destroys the object.
 * When money is short it plays a refusal sound and messages the shop object instead.
 */
using UnityEngine;
using System.Collections;

public class Button_Locker_item_k : MonoBehaviour 
{
	private int locker_item_k = 1;
	private float price = 5000;
	public static int locker_item_k_01 = 1;
	public static int locker_item_k_02 = 1;
	public static int locker_item_k_03 = 1;
	public static int locker_item_k_04 = 1;
	public static int locker_item_k_05 = 1;
	public static int locker_item_k_06 = 1;
	public static int locker_item_k_07 = 1;
	public static int locker_item_k_08 = 1;

	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, and this loop only ends when the object is
	/// destroyed. A name outside locker_01 to locker_08 matches none of the tests below, so such an
	/// object is never removed here.
	/// </summary>
	IEnumerator Start ()
	{
		while (true)
		{
			if (transform.name == "locker_01" && locker_item_k_01 == 1) Destroy(gameObject);
			if (transform.name == "locker_02" && locker_item_k_02 == 1) Destroy(gameObject);
			if (transform.name == "locker_03" && locker_item_k_03 == 1) Destroy(gameObject);
			if (transform.name == "locker_04" && locker_item_k_04 == 1) Destroy(gameObject);
			if (transform.name == "locker_05" && locker_item_k_05 == 1) Destroy(gameObject);
			if (transform.name == "locker_06" && locker_item_k_06 == 1) Destroy(gameObject);
			if (transform.name == "locker_07" && locker_item_k_07 == 1) Destroy(gameObject);
			if (transform.name == "locker_08" && locker_item_k_08 == 1) Destroy(gameObject);

			yield return new WaitForSeconds(1);
		}
	}

	/// <summary>
	/// Private, so it is only reached by name through Unity messaging such as SendMessage. The int
	/// money is compared against the float price, so exactly 5000 is enough.
	/// </summary>
	void Unlock () 
	{
		if (Controller.money >= price) 
		{
			// The subtraction is done in float and cast back to int: with money 7200 the new
			// balance is 2200.
			Controller.money = (int)(Controller.money - price);
			PlayerPrefs.SetInt("money", Controller.money);
			GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);

			// Only the flag whose name matches this object is set; the other seven keep their
			// current values.
			if (transform.name == "locker_01") locker_item_k_01 = 1;
			if (transform.name == "locker_02") locker_item_k_02 = 1;
			if (transform.name == "locker_03") locker_item_k_03 = 1;
			if (transform.name == "locker_04") locker_item_k_04 = 1;
			if (transform.name == "locker_05") locker_item_k_05 = 1;
			if (transform.name == "locker_06") locker_item_k_06 = 1;
			if (transform.name == "locker_07") locker_item_k_07 = 1;
			if (transform.name == "locker_08") locker_item_k_08 = 1;

			// All eight flags are written on every purchase, not only the one just set, so the
			// saved keys always mirror the static fields.
			PlayerPrefs.SetInt("locker_item_k_01", locker_item_k_01);
			PlayerPrefs.SetInt("locker_item_k_02", locker_item_k_02);
			PlayerPrefs.SetInt("locker_item_k_03", locker_item_k_03);
			PlayerPrefs.SetInt("locker_item_k_04", locker_item_k_04);
			PlayerPrefs.SetInt("locker_item_k_05", locker_item_k_05);
			PlayerPrefs.SetInt("locker_item_k_06", locker_item_k_06);
			PlayerPrefs.SetInt("locker_item_k_07", locker_item_k_07);
			PlayerPrefs.SetInt("locker_item_k_08", locker_item_k_08);

			// Removing the object ends the Start polling loop along with it.
			Destroy(gameObject);
		}
		else
		{
			// Find must locate objects named Audio_Controller and Shop, or the call on its null
			// result throws; DontRequireReceiver only covers a receiver without the method.
			GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
			GameObject.Find("Shop").SendMessage("Shop", SendMessageOptions.DontRequireReceiver);
		}
	}
}
