/*
 * Sets a 1920 by 1080 fullscreen resolution once at startup.
 */
using UnityEngine;


public class Resolution : MonoBehaviour
{
    void Start()
    {
        Screen.SetResolution(1920, 1080, true);
    }
}
