/*
 * Runs one defend turn with the same delayed chain as the attack turn. shieldM rolls the enemy's
 * attack and schedules Second, which subtracts the hit less a shield-based block; Die or Third
 * then follow two seconds apart. Only Die sets outcome in this class, so Third either moves to the
 * next turn or ends the fight as a loss.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shield : MonoBehaviour
{
    public Text inform;
    public Text naame;
    private int outcome = 0;

    public GameObject firstHide;
    public GameObject firstAppear;
    public GameObject hide;
    public GameObject appear;
    public GameObject CaveFight;
    public GameObject Cave;
    public GameObject GameOver;

    public void shieldM()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        firstHide.SetActive(false);
        firstAppear.SetActive(true);

        // Boss attacks here roll 20 to 59, a wider range than the attack turn's 20 to 39.
        gameManage.caveAttack = Random.Range(5, 10);
        gameManage.bossAttack = Random.Range(20, 60);
        

        
        if (gameManage.cmHp < 0)
        {
            gameManage.cmHp = 0;
        }
        

        inform.text = naame.text + "는(은) 방어를 했다!";
        Invoke("Second", 2f);
    }
    void Second()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();

        if (gameManage.cave == 1)
        {
            // The block is 1 to 5 plus one for each full 10 shield; e.g. shield 50 and a roll of 3
            // give 8.
            int defense = Random.Range(1, 6) + gameManage.shield / 10;
            // Capping the block at the attack keeps a strong shield from healing the player:
            // shield 150 blocks at least 16, so a cave hit of 7 is fully blocked and hp stays the
            // same.
            if(defense > gameManage.caveAttack)
            {
                defense = gameManage.caveAttack;
            }
            // Net damage is the attack minus the block, and after the cap it is never negative.
            gameManage.hp = gameManage.hp - gameManage.caveAttack + defense;
            if (gameManage.hp < 0)
            {
                gameManage.hp = 0;
            }

            if (gameManage.cave == 1)
            {
                inform.text = "고구마쟁이는(은) " + gameManage.caveAttack + "만큼 공격했지만"
                    + "\n방어구 덕분에 " + defense + "만큼 막아냈다!";
            }
            

            //인벤토리 오픈 또는 다음턴
            if (gameManage.hp == 0)
            {
                Invoke("Die", 2f);
            }
            else
            {
                Invoke("Third", 2f);
            }
        }

        // Checked separately from the cave branch; each branch runs only when its own flag is 1.
        if (gameManage.boss == 1)
        {
            // The same block formula is used against the boss; e.g. shield 250 and a roll of 2
            // give 27, so a boss hit of 40 costs 13 hp.
            int defense = Random.Range(1, 6) + gameManage.shield / 10;
            if (defense > gameManage.bossAttack)
            {
                defense = gameManage.bossAttack;
            }
            gameManage.hp = gameManage.hp - gameManage.bossAttack + defense;
            if (gameManage.hp < 0)
            {
                gameManage.hp = 0;
            }

            if(gameManage.boss == 1)
            {
                inform.text = "필라소피는(은) " + gameManage.bossAttack + "만큼 공격했지만" 
                    + "\n방어구 덕분에 " + defense + "만큼 막아냈다!";
            }
            

            // A block can still leave hp at 0, and then Die runs before Third ends the fight.
            if (gameManage.hp == 0)
            {
                Invoke("Die", 2f);
            }
            else
            {
                Invoke("Third", 2f);
            }
        }
    }
    void Die()
    {
        inform.text = naame.text + "는(은) 쓰러졌다!";
        outcome = 2;
        Invoke("Third", 2f);

    }
    void Third()
    {
        if (outcome == 0)
        {
            hide.SetActive(false);
            appear.SetActive(true);
        }
        else if (outcome == 1)
        {
            CaveFight.SetActive(false);
            Cave.SetActive(true);
            outcome = 0;
        }
        else if (outcome == 2)
        {
            CaveFight.SetActive(false);
            GameOver.SetActive(true);
            outcome = 0;
        }
    }
}
