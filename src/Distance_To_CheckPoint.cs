/*
 * Records the starting straight-line distance from Player to CheckPoint in a shared static, then
 * shows the current distance in metres in this Text every 0.2 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class Distance_To_CheckPoint : MonoBehaviour
{
    [System.NonSerialized]
    public static float distance;

    public GameObject player;
    [System.NonSerialized]
    public static Transform checkpoint;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(0.1f);

        player = GameObject.Find("Player");
        checkpoint = GameObject.Find("CheckPoint").transform;

        // Only this first value is stored in distance; the loop below updates the label but never
        // this field, which Progress_Bar_Player reads.
        distance = Vector3.Distance(player.transform.position, checkpoint.transform.position);

        StartCoroutine(Check_Distance());
    }

    IEnumerator Check_Distance()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.2f);

            float distance_now = Vector3.Distance(player.transform.position, checkpoint.transform.position);
            GetComponent<Text>().text = distance_now.ToString("f0") + "m";
        }
    }
}
