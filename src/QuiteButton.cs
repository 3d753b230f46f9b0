/*
 * Button handler that quits the running application when pressed.
 */
using UnityEngine;


public class QuiteButton : MonoBehaviour
{
    public void Quit()
    {
        Application.Quit();
    }
}
