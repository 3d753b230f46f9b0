/*
 * Opens the shop when the player touches a Store-tagged trigger. The collision sets a flag, and
 * the next Update swaps the town panel for the store panel once.
 */
using UnityEngine;

public class StoreBorder : MonoBehaviour
{
    public GameObject store;
    public GameObject town;

    private void Update()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();

        if (gameManage.isTouchStore == true)
        {
            if (gameManage.store == 0)
            {
                town.SetActive(false);
                store.SetActive(true);

                // Setting store to 1 stops the swap from repeating every frame until QuitStore
                // resets it to 0.
                gameManage.store = 1;
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if (collision.gameObject.tag == "Store")
        {
            gameManage.isTouchStore = true;

        }
    }
}
