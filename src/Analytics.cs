/*
 * Logs a "Main Game Screen" view at startup, skipping it when no GoogleAnalytics instance exists.
 */
using UnityEngine;

public class Analytics : MonoBehaviour
{
    void Start ()
    {
        if (GoogleAnalytics.instance)
            GoogleAnalytics.instance.LogScreen("Main Game Screen");
    }

    void Update ()
    {
    }
}
