/*
 * Moves a progress marker along x in step with the player's world z, scaled so z equal to the
 * starting checkpoint distance maps to x = 438.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Progress_Bar_Player : MonoBehaviour
{
    public GameObject player;

    public float distance_total;

    IEnumerator Start()
    {
        // Waits past the 0.1 second delay in which Distance_To_CheckPoint sets its starting
        // distance.
        yield return new WaitForSeconds(1);

        player = GameObject.Find("Player");

        // A distance of 876 gives 0.5, so z = 438 puts the marker at x = 219.
        distance_total = 438 / Distance_To_CheckPoint.distance;

        StartCoroutine(Progress_Bar());
    }

    IEnumerator Progress_Bar()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.1f);

            if (Controller.can_play == true)
            {
                //PROGRESS BAR
                Vector3 position = GetComponent<RectTransform>().localPosition;
                position.x = player.transform.position.z * distance_total;
                GetComponent<RectTransform>().localPosition = position;
            }
        }
    }
}
