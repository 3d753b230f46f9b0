/*
 * Starts a cave fight. Touching a trigger tagged CM rolls fresh health for the cave monster and
 * the boss and stores them as their maximums. Update, seeing isTouchCM with caveMonster at 0 and
 * the boss not yet beaten, swaps to the fight panels once. Leaving the trigger clears both flags
 * so the next touch starts a new fight.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchMonster : MonoBehaviour
{
    public GameObject cave;
    public GameObject caveM;
    public GameObject choice;
    public GameObject informtext;
    public GameObject button;
    // Update is called once per frame
    void Update()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        // Once bossComplete is 1, touching a cave monster no longer opens a fight.
        if(gameManage.isTouchCM == true && gameManage.caveMonster == 0 && gameManage.bossComplete == 0)
        {
            cave.SetActive(false);
            caveM.SetActive(true);
            choice.SetActive(true);
            informtext.SetActive(false);
            button.SetActive(true);
            gameManage.caveMonster = 1;
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if(collision.gameObject.tag == "CM")
        {
            gameManage.isTouchCM = true;
            // Cave monster health is 15 to 24 and boss health 100 to 149; both are rolled so that
            // full_cave and full_boss match what MonsterHP shows.
            gameManage.cmHp = Random.Range(15, 25);
            gameManage.bmHP = Random.Range(100, 150);
            gameManage.full_cave = gameManage.cmHp;
            gameManage.full_boss = gameManage.bmHP;
        }
        
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if(collision.gameObject.tag == "CM")
        {
            gameManage.isTouchCM = false;
            // Resetting caveMonster on exit lets the next touch open the fight panels again.
            gameManage.caveMonster = 0;
        }
    }
}
