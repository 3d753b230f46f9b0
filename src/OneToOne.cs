/*
 * Switches panels by deactivating hide and then activating appear.
 */
using UnityEngine;

public class OneToOne : MonoBehaviour
{
    public GameObject hide;
    public GameObject appear;

    public void next()
    {
        hide.SetActive(false);
        appear.SetActive(true);
    }
}
