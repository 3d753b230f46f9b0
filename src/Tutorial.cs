/*
 * Hides the tutorial box five seconds after tutorialalal is called.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
    public GameObject tutorialBox;

    public void tutorialalal()
    {
        Invoke("Hide", 5f);
    }

    void Hide()
    {
        tutorialBox.SetActive(false);
    }
}
