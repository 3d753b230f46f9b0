/*
 * Closes the quest dialogue. next swaps panels at once, and two seconds later changeQuest clears
 * quest and isTouchQuest so QuestBorder can open the dialogue again. It also sets questText to 8,
 * the closing step QuestText shows on later visits.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuitQuest : MonoBehaviour
{
    public GameObject hide;
    public GameObject appear;
    public void next()
    {
        hide.SetActive(false);
        appear.SetActive(true);

        Invoke("changeQuest", 2f);
    }
    void changeQuest()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        gameManage.quest = 0;
        gameManage.questText = 8;
        gameManage.isTouchQuest = false;
    }
}
