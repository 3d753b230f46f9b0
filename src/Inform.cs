/*
 * Each frame rebuilds an inventory text from the eight item counts in GameManage, laying them out
 * with tabs and blank lines.
 */
using UnityEngine;
using UnityEngine.UI;

public class Inform : MonoBehaviour
{
    public Text money;

    // Update is called once per frame
    void Update()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        // Because the text is rebuilt every frame, a count changed elsewhere shows up on the next
        // frame without any extra call.
        money.text = "c언어의 마법: " + gameManage.cPosin + "\t\t\t\t\t" + "자바의 마법: " + gameManage.jPosin + "\n\n"
            + "어셈블리의 마법: " + gameManage.aPosin + "\t\t\t\t\t" + "디영처의 방패: " + gameManage.dShield + "\n\n" 
            + "디비의 방패: " + gameManage.bShield + "\n\n" + "시스템 프로그래밍의 방패: " + gameManage.sShield + "\n\n" 
            + "Hp포션: " + gameManage.hpPlus + "\t\t\t\t\t" + "마력 포션: " + gameManage.mpPlus;
    }
}
