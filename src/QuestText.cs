/*
 * Each frame picks the dialogue text for questText, which questCount raises by one per press, and
 * toggles the next, quit and return buttons to fit. Steps 0 to 7 run in order. At step 7, next is
 * hidden and quit is shown. QuitQuest then sets questText to 8, so a later visit shows only the
 * closing line. Once the boss is beaten, bossComplete overrides whatever step was chosen.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestText : MonoBehaviour
{
    public Text quest;
    public GameObject next;
    public GameObject quite;
    public GameObject retrn;
    // Update is called once per frame
    void Update()
    {
        GameManage gameManage = GameObject.Find("GameManage").GetComponent<GameManage>();
        
        // Step 0 hides quit and return; they stay hidden until step 7 or a boss win turns them on.
        if (gameManage.questText == 0)
        {
            quite.SetActive(false);
            retrn.SetActive(false);
            quest.text = "뭐야 너가 감자국을 구할 용사야?";
        }
        else if(gameManage.questText == 1)
        {
            quest.text = "아 튜토리얼 알려줘야지.";
        }
        else if (gameManage.questText == 2)
        {
            quest.text = "여기 나가면 북쪽에 동굴이 있어.\n거기선 쫄따구 몬스터들이 나와.";
        }
        else if (gameManage.questText == 3)
        {
            quest.text = "개네랑 싸우면 돈도 벌고 연습도 되고 좋다구.";
        }
        else if (gameManage.questText == 4)
        {
            quest.text = "너의 최종목표는 북서쪽 방향의 골짜기로 가서\n감자국을 고구마로 점령하고 있는";
        }
        else if (gameManage.questText == 5)
        {
            quest.text = "보스 필라소피를 잡는 거야...\n그놈은 아주 나빴어...";
        }
        else if (gameManage.questText == 6)
        {
            quest.text = "감자대신 고구마를 강요하면서\n하루에 3번씩 철학책을 읽으라고 한다고...";
        }
        else if (gameManage.questText == 7)
        {
            // Values above 8 match no branch, so the text keeps whatever was last set.
            next.SetActive(false);
            quite.SetActive(true);
            quest.text = "아무튼 너만 믿는다 화이팅\n(소심하게 한번더) 화이팅...";
        }
        else if (gameManage.questText == 8)
        {
            quest.text = "(중얼중얼) 감자 화이팅 감자화이팅...";
        }
        // Checked after the step chain, so a beaten boss replaces the step text on every frame and
        // shows the retrn button.
        if(gameManage.bossComplete == 1)
        {
            retrn.SetActive(true);
            quest.text = "역시... 너가 보스를 물리칠 줄 알았어! 고마워 감자야!!!";
        }
        
    }
}
