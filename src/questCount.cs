/*
 * questC moves QuestText to its next dialogue step by adding one to questText in GameManage.
 */
using UnityEngine;

public class questCount : MonoBehaviour
{
    public void questC()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        gameManage.questText++;
    }
}
