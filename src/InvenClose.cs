/*
 * Button handler that hides the assigned inventory panel.
 */
using UnityEngine;

public class InvenClose : MonoBehaviour
{
    public GameObject inven;

    public void Close()
    {
        inven.SetActive(false);
    }
}
