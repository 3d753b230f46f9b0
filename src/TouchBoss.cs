/*
 * Starts a boss fight. Touching a trigger tagged BM rolls the boss's health, records it as
 * full_boss, and copies the current hp and mp into full_hp and full_mp. Update, seeing isTouchBM
 * with bossMonster at 0, then hides the boss view and shows the fight panels once. Leaving the
 * trigger clears both flags so a new touch can start another fight.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchBoss : MonoBehaviour
{
    public GameObject boss;
    public GameObject bossM;
    public GameObject choice;
    public GameObject informtext;
    public GameObject button;
    // Update is called once per frame
    void Update()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if (gameManage.isTouchBM == true && gameManage.bossMonster == 0)
        {
            boss.SetActive(false);
            bossM.SetActive(true);
            choice.SetActive(true);
            informtext.SetActive(false);
            button.SetActive(true);
            // bossMonster stays 1 while the player is touching, so the panels are set once rather
            // than every frame.
            gameManage.bossMonster = 1;
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if (collision.gameObject.tag == "BM")
        {
            gameManage.isTouchBM = true;
            // Health is 100 to 149 because the upper bound is excluded; the full values feed the
            // health displays.
            gameManage.bmHP = Random.Range(100, 150);
            gameManage.full_boss = gameManage.bmHP;
            gameManage.full_hp = gameManage.hp;
            // full_mp becomes the current mp, so during the fight the mp display's maximum is
            // whatever mp the player came in with.
            gameManage.full_mp = gameManage.mp;
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if (collision.gameObject.tag == "BM")
        {
            gameManage.isTouchBM = false;
            gameManage.bossMonster = 0;
        }
    }
}
