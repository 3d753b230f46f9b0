/*
 * Button handlers for equipping and using items from the shared counts. Each handler checks that
 * the matching count is at least 1 and otherwise shows the noClothes panel. Magic items set mp and
 * full_mp together to 150, 250 or 350, shields set shield to the same tiers, and potions use up
 * one count each. Equipping does not spend a count, so an item once owned can be equipped again.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateClotes : MonoBehaviour
{
    public GameObject noClothes;
    public void buyC()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if(gameManage.cPosin < 1)
        {
            noClothes.SetActive(true);
        }
        else
        {
            // mp is filled to the new maximum at once, so equipping magic also acts as a full mp
            // restore.
            gameManage.mp = 150;
            gameManage.magic = "C언어의 마법";
            gameManage.full_mp = 150;
        }
      
    }
    public void buyJ()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if (gameManage.jPosin < 1)
        {
            noClothes.SetActive(true);
        }
        else
        {
            gameManage.mp = 250;
            gameManage.magic = "자바의 마법";
            gameManage.full_mp = 250;
        }
    }
    public void buyA()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if (gameManage.aPosin < 1)
        {
            noClothes.SetActive(true);
        }
        else
        {
            gameManage.mp = 350;
            gameManage.magic = "어셈블리의 마법";
            gameManage.full_mp = 350;
        }
    }
    public void dShield()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if (gameManage.dShield < 1)
        {
            noClothes.SetActive(true);
        }
        else
        {
            // Shield feeds the defend turn's block of shield / 10: 150 gives 15, 250 gives 25 and
            // 350 gives 35 before the random part.
            gameManage.shield = 150;
            gameManage.sshield = "디영처의 방패";
        }
    }
    public void buyDB()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if (gameManage.bShield < 1)
        {
            noClothes.SetActive(true);
        }
        else
        {
            gameManage.shield = 250;
            gameManage.sshield = "디비의 방패";
        }
    }
    public void buySy()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if (gameManage.sShield < 1)
        {
            noClothes.SetActive(true);
        }
        else
        {
            gameManage.shield = 350;
            gameManage.sshield = "시스템프로그래밍의 방패";
        }
    }
    public void plushphp()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if (gameManage.hpPlus < 1)
        {
            noClothes.SetActive(true);
        }
        else
        {
            // hp goes to a fixed 100, the same maximum the status texts print.
            gameManage.hpPlus -= 1;
            gameManage.hp = 100;
        }
    }
    public void plusmpmp()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if (gameManage.mpPlus < 1)
        {
            noClothes.SetActive(true);
        }
        else
        {
            gameManage.mpPlus -= 1;
            // Restores 50 mp without going past full_mp: with full_mp 150, mp 120 becomes 150 and
            // mp 60 becomes 110.
            if(gameManage.mp + 50 > gameManage.full_mp)
            {
                gameManage.mp = gameManage.full_mp;
            }
            else
            {
                gameManage.mp += 50;
            }
        }
    }

}
