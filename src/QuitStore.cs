/*
 * Leaves the shop by swapping panels at once, then resets GameManage's store state two seconds
 * later so touching the shop opens it again.
 */
using UnityEngine;

public class QuitStore : MonoBehaviour
{
    public GameObject hide;
    public GameObject appear;

    public void next()
    {
        hide.SetActive(false);
        appear.SetActive(true);

        Invoke("changeStore", 2.0f);
    }

    void changeStore()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();

        gameManage.store = 0;
        gameManage.isTouchStore = false;
    }
}
