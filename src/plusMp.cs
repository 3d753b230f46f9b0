/*
 * Runs a turn in which the player drinks an mp potion, built like the hp potion turn. plusH rolls
 * the enemy's attack and either shows noItem when no potion is owned, ending the turn, or sets mp
 * to 50, spends one potion and schedules Second. Second, Die and Third then apply the enemy's
 * reply or a win two seconds apart, with outcome carrying the result into Third.
 */
using UnityEngine;
using UnityEngine.UI;

public class plusMp : MonoBehaviour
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
    public GameObject noItem;

    public void plusH()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        firstHide.SetActive(false);
        firstAppear.SetActive(true);

        gameManage.bossAttack = Random.Range(20, 60);
        gameManage.caveAttack = Random.Range(5, 10);

        // With no potion, firstAppear is hidden again and no Second is scheduled, so the enemy
        // does not act.
        if (gameManage.mpPlus < 1)
        {
            firstAppear.SetActive(false);
            noItem.SetActive(true);
        }
        else
        {
            // The amount shown is 50 minus the current mp, and mp is then set to 50 whatever
            // full_mp is; e.g. mp 20 shows 30.
            int restored = 50 - gameManage.mp;
            gameManage.mp = 50;
            gameManage.mpPlus -= 1;
            inform.text = naame.text + "는(은) " + restored + "만큼 마력을 회복했다!";
            Invoke("Second", 2f);
        }

    }
    void Second()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();

        if (gameManage.cmHp == 0 && gameManage.cave == 1)
        {
            int gain = Random.Range(100, 500);
            inform.text = "고구마쟁이는 쓰러졌다!" + "\n" + gain + "코딩을 얻었다!";
            gameManage.money = gameManage.money + gain;

           
            outcome = 1;
            Invoke("Third", 2f);

        }
        else if (gameManage.cmHp != 0 && gameManage.cave == 1)
        {
            // Drinking mp leaves hp as it was, so this hit can bring hp to 0 and lead to Die.
            gameManage.hp = gameManage.hp - gameManage.caveAttack;
            if (gameManage.hp < 0)
            {
                gameManage.hp = 0;
            }
            inform.text = "고구마쟁이는(은) " + gameManage.caveAttack + "만큼 공격했다!";

            if (gameManage.hp == 0)
            {
                Invoke("Die", 2f);
            }
            else
            {
                Invoke("Third", 2f);
            }
        }

        if (gameManage.bmHP == 0 && gameManage.boss == 1)
        {
            int gain = Random.Range(1000, 5000);
            inform.text = "필라소피는 쓰러졌다!" + "\n" + gain + "코딩을 얻었다!";
            gameManage.money = gameManage.money + gain;
            gameManage.bossComplete = 1;
            //확인 버튼
            outcome = 1;
            Invoke("Third", 2f);


        }
        else if (gameManage.bmHP != 0 && gameManage.boss == 1)
        {
            // The boss hit of 20 to 59 is applied the same way, clamped at 0.
            gameManage.hp -= gameManage.bossAttack;
            if (gameManage.hp < 0)
            {
                gameManage.hp = 0;
            }

            inform.text = "필라소피는(은) " + gameManage.bossAttack + "만큼 공격했다!";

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
    /// <summary>
    /// Reads outcome to either show the next-turn panels or leave the fight, resetting outcome
    /// after a win or loss.
    /// </summary>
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
