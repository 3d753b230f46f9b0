/*
 * Leaves the cave or boss area. next swaps two panels at once, and two seconds later changeCave
 * clears cave, boss and both touch flags in GameManage so the border scripts can trigger again.
 */
using UnityEngine;
using UnityEngine.UI;

public class CaveQuit : MonoBehaviour
{
    public GameObject hide;
    public GameObject appear;
    public void next()
    {
        hide.SetActive(false);
        appear.SetActive(true);

        Invoke("changeCave", 2f);
    }
    void changeCave()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        gameManage.cave = 0;
        gameManage.isTouchCave = false;
        gameManage.boss = 0;
        gameManage.isTouchBoss = false;
        
    }
}
