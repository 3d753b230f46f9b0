/*
 * Moves the player from the town view into the boss area once a trigger tagged Boss is touched.
 * OnTriggerEnter2D raises isTouchBoss in GameManage, and Update, seeing that flag while boss is
 * still 0, swaps the panels and sets boss to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class BossBorder : MonoBehaviour
{
    public GameObject town;
    public GameObject boss;
    // Update is called once per frame
    void Update()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if (gameManage.isTouchBoss == true && gameManage.boss == 0)
        {
            town.SetActive(false);
            boss.SetActive(true);
            // boss stays 1 until CaveQuit resets it, which stops the swap from repeating every
            // frame.
            gameManage.boss = 1;
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if (collision.gameObject.tag == "Boss")
        {
            gameManage.isTouchBoss = true;
        }
    }
}
