/*
 * Button handler that shows the assigned inventory panel.
 */
using UnityEngine;

public class InvenOpen : MonoBehaviour
{
    public GameObject inven;

    public void Open()
    {
        inven.SetActive(true);
    }
}
