/*
 * Turns on the Trainstuff object whenever this component becomes enabled.
 */
using UnityEngine;

public class EnableTrainSelectionStuff : MonoBehaviour
{
    public GameObject Trainstuff;
    void OnEnable()
    {
        Trainstuff.SetActive(true);
    }
}
