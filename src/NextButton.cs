/*
 * next hides both hide_1 and hide_2 and shows appear, with no game state involved.
 */
using UnityEngine;
using UnityEngine.UI;

public class NextButton : MonoBehaviour
{
    public GameObject hide_1;
    public GameObject hide_2;
    public GameObject appear;
    public void next()
    {
        hide_1.SetActive(false);
        hide_2.SetActive(false);
        appear.SetActive(true);
    }
}
