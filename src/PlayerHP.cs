/*
 * Each frame writes the player's hp over a fixed 100 and mp over full_mp into the fight's status
 * text.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerHP : MonoBehaviour
{
    public Text Playerhp;
    // Update is called once per frame
    void Update()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        Playerhp.text = "체력: " + gameManage.hp + " / 100   마력: " + gameManage.mp + " / " + gameManage.full_mp ;
    }
}
