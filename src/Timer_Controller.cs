/*
 * Counts a shared 30 second clock down in 0.1 second steps while play is allowed, ends play and
 * spawns the score table when it reaches zero, and shows the rounded value in this Text.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class Timer_Controller : MonoBehaviour
{
    [System.NonSerialized]
    public static float time = 30;
    [System.NonSerialized]
    public static bool timesup;

    public GameObject player;
    public GameObject scoretable;

    public bool shade;

    void Start()
    {
        // Instances with shade set only display the time and run no countdown; time itself is not
        // reset here.
        if (!shade)
        {
            timesup = false;
            player = GameObject.Find("Player");
            StartCoroutine(Time_Start());
        }
    }

    IEnumerator Time_Start()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.1f);

            if (Controller.can_play == true)
            {
                if (time <= 0)
                {
                    // timesup makes the zero branch fire once, even though the loop keeps running.
                    if (timesup == false)
                    {
                        timesup = true;
                        Controller.can_play = false;
                        TimesUp();
                    }
                }
                else
                {
                    time = time - 0.1f;
                }
            }
        }
    }

    void TimesUp()
    {
        Instantiate(scoretable);
    }

    void Update()
    {
        // Clamps any slight negative left by repeated float subtraction; f0 rounds, so 9.6 shows
        // as 10.
        if (time >= 0)
        {

        }
        else
        {
            time = 0;
        }

        GetComponent<Text>().text = time.ToString("f0");
    }
}
