/*
 * Button handler that hides the insufficient-funds warning panel again.
 */
using UnityEngine;

public class CloseNoMoney : MonoBehaviour
{
    public GameObject noMoney;

    public void close()
    {
        noMoney.SetActive(false);
    }
}
