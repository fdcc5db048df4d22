/*
 * Builds a drift score while the car's skid sound is loud enough, shows the running score in this
 * Text and banks it into a shared total when the drift ends.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class Controller_Drift : MonoBehaviour
{
    [System.NonSerialized]
    public static float drift;
    [System.NonSerialized]
    public static bool is_drifting;

    public GameObject drifting;
    [System.NonSerialized]
    public static int drift_total;

    IEnumerator Start()
    {
        drift = 0;
        is_drifting = false;
        drift_total = 0;

        // The skid AudioSource is looked up at 0.4, 0.8, 1.2 and 1.6 seconds, keeping the last
        // result.
        yield return new WaitForSeconds(0.4f);

        drifting = GameObject.Find("Skid Sound AudioSource");

        yield return new WaitForSeconds(0.4f);

        drifting = GameObject.Find("Skid Sound AudioSource");

        yield return new WaitForSeconds(0.4f);

        drifting = GameObject.Find("Skid Sound AudioSource");

        yield return new WaitForSeconds(0.4f);

        drifting = GameObject.Find("Skid Sound AudioSource");
    }

    void Update()
    {
        if (Controller.can_play == true && drifting.GetComponent<AudioSource>().volume > 0.1f && Player.crashed == false)
        {
            // Grows by 40 per second times the shared Controller_Times multiplier; with times 2,
            // one second adds 80.
            drift = drift + 40 * Controller_Times.times * Time.deltaTime;
            is_drifting = true;
        }
        else
        {
            is_drifting = false;
            // Truncates when banking: total 100 plus drift 37.8 gives 137. Drift is then 0, so
            // later frames add nothing.
            drift_total = (int)(drift_total + drift);
            drift = 0;
        }

        GetComponent<Text>().text = drift.ToString("f0");
    }
}
