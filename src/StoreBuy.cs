/*
 * Empty component whose Start and Update hooks do nothing.
 */
using UnityEngine;

public class StoreBuy : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
