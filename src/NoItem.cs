/*
 * noItem hides close and shows open, a plain panel swap.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoItem : MonoBehaviour
{
    public GameObject close;
    public GameObject open;
    public void noItem()
    {
        close.SetActive(false);
        open.SetActive(true);
    }
}
