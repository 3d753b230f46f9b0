/*
 * Loads the scene named GameScene, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartButton : MonoBehaviour
{
    public void NextButton()
    {
        SceneManager.LoadScene("GameScene");
    }
}
