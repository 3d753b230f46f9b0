/*
 * re loads the scene named StartScene by name, so that scene must be in the build settings.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Reutrn : MonoBehaviour
{
    public void re()
    {
        SceneManager.LoadScene("StartScene");
    }
}
