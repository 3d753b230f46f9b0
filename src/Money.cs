/*
 * Each frame writes money, hp, mp against full_mp, and shield from GameManage into one status
 * text. The hp maximum is printed as a fixed 100, the value an hp potion restores.
 */
using UnityEngine;
using UnityEngine.UI;

public class Money : MonoBehaviour
{
    public Text money;

    // Update is called once per frame
    void Update()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        money.text = "가진 돈: " + gameManage.money +
            "\n" + "체력: " + gameManage.hp + " / 100\n" + "마력: " + gameManage.mp + " /" + gameManage.full_mp + "\n" +
            "방어력:" + gameManage.shield;
    }
}
