/*
 * Uses this UI element's vertical scale as a fuel gauge between 0 and 1: it drains while play is
 * allowed, Fuel_Add refills it, and reaching empty ends play and spawns the score table once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fuel_Controller : MonoBehaviour
{
    public bool finished;

    public GameObject scoretable_restart;

    void Start()
    {
    }

    void Update()
    {
        Vector3 scale;
        
        if (Controller.can_play == true)
        {
            scale = GetComponent<RectTransform>().localScale;
            // Drains 0.03 per second, so a full gauge empties in about 33 seconds.
            scale.y = GetComponent<RectTransform>().localScale.y - 0.03f * Time.deltaTime;
            GetComponent<RectTransform>().localScale = scale;
        }

        if (GetComponent<RectTransform>().localScale.y <= 0)
        {
            scale = GetComponent<RectTransform>().localScale;
            scale.y = 0;
            GetComponent<RectTransform>().localScale = scale;
            // finished keeps Finished from running more than once while the scale stays at 0.
            if (Controller.can_play == true && finished == false)
            {
                Controller.can_play = false;
                finished = true;
                Finished();
            }
        }

        if (GetComponent<RectTransform>().localScale.y <= 1)
        {

        }
        else
        {
            scale = GetComponent<RectTransform>().localScale;
            scale.y = 1;
            GetComponent<RectTransform>().localScale = scale;
        }
    }

    IEnumerator Fuel_Add()
    {
        yield return new WaitForSeconds(0.5f);

        Vector3 scale = GetComponent<RectTransform>().localScale;
        // Can exceed 1, e.g. 0.8 + 0.4 = 1.2; the next Update clamps it to 1.
        scale.y = GetComponent<RectTransform>().localScale.y + 0.4f;
        GetComponent<RectTransform>().localScale = scale;
    }

    void Finished()
    {
        Instantiate(scoretable_restart);
    }

}
