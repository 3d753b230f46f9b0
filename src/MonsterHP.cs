/*
 * Each frame shows the current enemy's health over its maximum: the cave monster's when cave is 1,
 * and otherwise the boss's.
 */
using UnityEngine;
using UnityEngine.UI;

public class MonsterHP : MonoBehaviour
{
    public Text Monsterhp;
    // Update is called once per frame
    void Update()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if(gameManage.cave == 1)
        {
            Monsterhp.text = gameManage.cmHp + " / " + gameManage.full_cave;
        }
        else
        {
            // Any cave value other than 1, including when no fight is running, falls through to
            // the boss figures.
            Monsterhp.text = gameManage.bmHP + " / " + gameManage.full_boss;
        }
        
    }
}
