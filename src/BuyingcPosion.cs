/*
 * Shop purchase handlers, each wired to a button. Every handler finds the GameManage object by
 * name and compares its money against a fixed price. If funds are short, it shows the shared
 * noMoney warning; otherwise it deducts the price and adds one to a single item counter. The
 * handlers keep no state of their own, since all balances and counts live on GameManage, so they
 * can be called in any order.
 */
using UnityEngine;

public class BuyingcPosion : MonoBehaviour
{
    /// <summary>
    /// Warning panel shown when a purchase fails. It is only ever activated here, and CloseNoMoney
    /// hides it again.
    /// </summary>
    public GameObject noMoney;

    public void buyC()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();

        // The check is strict less-than, so a balance of exactly 500 still buys: 500 minus 500
        // leaves 0, and the balance never goes negative.
        if (gameManage.money < 500)
        {
            noMoney.SetActive(true);
        }
        else
        {
            gameManage.money -= 500;
            gameManage.cPosin++;
        }
    }

    public void buyJ()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();

        if (gameManage.money < 700)
        {
            noMoney.SetActive(true);
        }
        else
        {
            gameManage.money -= 700;
            gameManage.jPosin++;
        }
    }

    public void buyA()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();

        if (gameManage.money < 1000)
        {
            noMoney.SetActive(true);
        }
        else
        {
            gameManage.money -= 1000;
            gameManage.aPosin++;
        }
    }

    public void dShield()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();

        if (gameManage.money < 500)
        {
            noMoney.SetActive(true);
        }
        else
        {
            gameManage.money -= 500;
            gameManage.dShield++;
        }
    }

    public void buyDB()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();

        if (gameManage.money < 700)
        {
            noMoney.SetActive(true);
        }
        else
        {
            gameManage.money -= 700;
            gameManage.bShield++;
        }
    }

    public void buySy()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();

        if (gameManage.money < 1000)
        {
            noMoney.SetActive(true);
        }
        else
        {
            gameManage.money -= 1000;
            gameManage.sShield++;
        }
    }

    /// <summary>
    /// Refills cost 100, the lowest price here. With 99 money the warning shows and nothing
    /// changes.
    /// </summary>
    public void buyHP()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if (gameManage.money < 100)
        {
            noMoney.SetActive(true);
        }
        else
        {
            gameManage.money -= 100;
            gameManage.hpPlus++;
        }
    }

    public void buyMP()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if (gameManage.money < 100)
        {
            noMoney.SetActive(true);
        }
        else
        {
            gameManage.money -= 100;
            gameManage.mpPlus++;
        }
    }
}
