/*
 * Moves the player from the town view into the cave when a trigger tagged Cave is touched. The
 * trigger callbacks set and clear isTouchCave in GameManage. Update swaps the panels once while
 * the flag is set and cave is 0, then marks cave as 1.
 */
using UnityEngine;

public class CaveBorder : MonoBehaviour
{
    public GameObject town;
    public GameObject cave;
    // Update is called once per frame
    void Update()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if(gameManage.isTouchCave == true && gameManage.cave == 0)
        {
            town.SetActive(false);
            cave.SetActive(true);
            // Once cave is 1, later touches no longer switch views until CaveQuit sets it back to
            // 0.
            gameManage.cave = 1;
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if(collision.gameObject.tag == "Cave")
        {
            gameManage.isTouchCave = true;
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        if (collision.gameObject.tag == "Cave")
        {
            // Leaving the trigger clears the flag again, so a touch only counts while the player
            // is inside it.
            gameManage.isTouchCave = false;
        }
    }
}
