/*
 * checkPanel activates button and deactivates the nameCheck panel, and it is public so a UI event
 * can call it.
 */
using UnityEngine;
using UnityEngine.UI;
public class NameCheck : MonoBehaviour
{
    public GameObject button;
    public GameObject nameCheck;

    public Text namee;
    public Text realName;
    public void checkPanel()
    {
        button.SetActive(true);
        nameCheck.SetActive(false);
    }
}
