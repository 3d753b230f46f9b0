/*
 * Deactivates the assigned scene object as soon as this component starts.
 */
using UnityEngine;

public class Unvisuable : MonoBehaviour
{
    public GameObject scene;

    public void Start()
    {
        scene.SetActive(false);
    }
}
