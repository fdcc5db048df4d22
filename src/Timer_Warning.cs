/*
 * Blinks this RawImage while the shared timer is below 10 seconds and keeps it hidden otherwise.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class Timer_Warning : MonoBehaviour
{
    void Start()
    {
        // Hidden at start so nothing shows before the first 0.3 second tick.
        GetComponent<RawImage>().enabled = false;
        StartCoroutine(Start_Blink());
    }

    IEnumerator Start_Blink()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.3f);

            // Toggling every 0.3 seconds gives one on/off cycle per 0.6 seconds.
            if (Timer_Controller.time < 10)
            {
                if (GetComponent<RawImage>().enabled == true)
                {
                    GetComponent<RawImage>().enabled = false;
                }
                else
                {
                    GetComponent<RawImage>().enabled = true;
                }
            }
            else
            {
                GetComponent<RawImage>().enabled = false;
            }
        }
    }
}
