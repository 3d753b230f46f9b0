/*
 * Opens the quest dialogue from the town when a trigger tagged Quest is touched. OnTriggerEnter2D
 * sets isTouchQuest. Update then swaps the panels once and sets quest to 1. There is no exit
 * handler here; QuitQuest clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestBorder : MonoBehaviour
{
    public GameObject quest;
    public GameObject town;
    // Update is called once per frame
    void Update()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if(gameManage.isTouchQuest == true && gameManage.quest == 0)
        {
            town.SetActive(false);
            quest.SetActive(true);
            // quest stays 1 until QuitQuest resets it, so the dialogue panel opens only once per
            // visit.
            gameManage.quest = 1;
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if(collision.gameObject.tag == "Quest")
        {
            gameManage.isTouchQuest = true;
        }
    }
}
