/*
 * Each frame copies realName's text into namee, so the displayed name follows the entered one.
 */
using UnityEngine;
using UnityEngine.UI;
public class nameScript : MonoBehaviour
{
    public Text namee;
    public Text realName;

    public void Update()
    {
        namee.text = realName.text;
    }
}
