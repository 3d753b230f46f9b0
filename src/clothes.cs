/*
 * Each frame shows the names of the equipped magic and shield stored in GameManage; UpdateClotes
 * sets these names and Start fills them with a placeholder.
 */
using UnityEngine;
using UnityEngine.UI;

public class clothes : MonoBehaviour
{
    public Text clothess;

    // Update is called once per frame
    void Update()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        clothess.text = "장착한 마력\n" + gameManage.magic + "\n\n" + "장착한 방어구\n" + gameManage.sshield;
    }
}
