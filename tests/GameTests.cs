/*
 * Plays the game through Host.Command as a user would, then checks what is shown, label texts and
 * the GameManage numbers. Host, Engine, Screen and Application keep their state in statics, so
 * tests run one at a time, and each begins with Host.Start, which drops the previous scene;
 * Engine.time keeps counting across tests. Some tests set GameManage fields directly to reach a
 * case quickly, then run a frame so the scripts act on them.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Every command must be accepted; a refusal string fails the test.
    /// </summary>
    static void Play(params string[] commands)
    {
        foreach (string command in commands)
        {
            Assert.Null(Host.Command(command));
        }
    }

    /// <summary>
    /// True only when the object is active in the hierarchy.
    /// </summary>
    static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    /// <summary>
    /// Throws if the object is hidden or has no Text, failing the test.
    /// </summary>
    static string TextOf(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    /// <summary>
    /// Start, name, OK and Yes lead into the town; the GameManage returned holds the numbers the
    /// tests check and set.
    /// </summary>
    static GameManage EnterTown()
    {
        Host.Start();
        Play("click Start", "type NameInput 감자", "click OK", "click Yes");
        return GameObject.Find("GameManage").GetComponent<GameManage>();
    }

    [Fact]
    public void StartMenuSetsTheScreenStartsTheGameAndQuits()
    {
        // Zeroing the screen first shows that the StartScene frame run by Host.Start sets the
        // resolution.
        Screen.SetResolution(0, 0, false);
        Host.Start();
        Assert.StartsWith("== StartScene 1920x1080 fullscreen ==", Host.Show());
        Play("click Start");
        Assert.Equal(100, GameObject.Find("GameManage").GetComponent<GameManage>().hp);
        Assert.Equal("== GameScene 1920x1080 fullscreen ==\nGameManage\nPlayer\nName\n  NameInput: \n  [OK]", Host.Show());
        Host.Start();
        // Host.Start runs first because the click on Start has left StartScene.
        Play("click Quit");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void CommandsThatCannotBeDoneChangeNothing()
    {
        Host.Start();
        // Each command below is refused, so none may run a frame or change scene.
        double time = Engine.time;
        // Yes, Store and a Text-less Title exist only in GameScene or not at all, so all three are
        // refused here.
        Assert.StartsWith("?", Host.Command("click Yes"));
        Assert.StartsWith("?", Host.Command("touch Store"));
        Assert.StartsWith("?", Host.Command("type Title 감자"));
        Assert.StartsWith("?", Host.Command("wait soon"));
        Assert.StartsWith("?", Host.Command("jump"));
        Assert.Equal(time, Engine.time);
        Assert.Equal("StartScene", Engine.scene);
    }

    [Fact]
    public void NameIsCheckedThenTheTownAndItsTutorialShow()
    {
        Host.Start();
        // The space in the name survives because Command splits off at most three words.
        Play("click Start", "type NameInput 감자 용사", "click OK");
        Assert.Equal("감자 용사", TextOf("PlayerName"));
        Play("click No");
        Assert.True(Shown("OK"));
        Assert.False(Shown("NameCheck"));
        Play("click OK", "click Yes");
        Assert.True(Shown("Town"));
        Assert.False(Shown("Name"));
        // After the frame run by Yes, 4.6 s of frames pass before the tutorial shows; 0.6 s more
        // hide it.
        Play("wait 4.5");
        Assert.True(Shown("Tutorial"));
        Play("wait 0.5");
        Assert.False(Shown("Tutorial"));
    }

    [Fact]
    public void ShopSellsOnlyForTheMoneyAndReopensAfterTwoSeconds()
    {
        GameManage manage = EnterTown();
        Play("touch Store");
        Assert.True(Shown("StoreExit"));
        Play("click BuyC");
        Assert.True(Shown("NoMoney"));
        Assert.Equal(0, manage.money);
        Assert.Equal(0, manage.cPosin);
        // Going from 600 to 100 shows the C item costs 500.
        manage.money = 600;
        Play("click NoMoneyOK", "click BuyC");
        Assert.False(Shown("NoMoney"));
        Assert.Equal(100, manage.money);
        Assert.Equal(1, manage.cPosin);
        Play("click StoreExit", "touch Store");
        Assert.False(Shown("StoreExit"));
        // The store does not reopen right after leaving; 2.1 s of frames later it does.
        Play("wait 2", "touch Store");
        Assert.True(Shown("StoreExit"));
    }

    [Fact]
    public void QuestGiverTalksThenThanksForTheBoss()
    {
        GameManage manage = EnterTown();
        Play("touch Quest", "click Next");
        Assert.Equal("아 튜토리얼 알려줘야지.", TextOf("Dialogue"));
        Assert.False(Shown("Bye"));
        // Seven Next clicks in all use up the talk; then only Bye is offered.
        Play("click Next", "click Next", "click Next", "click Next", "click Next", "click Next");
        Assert.False(Shown("Next"));
        Assert.True(Shown("Bye"));
        Play("click Bye", "wait 2", "touch Quest");
        Assert.Equal("(중얼중얼) 감자 화이팅 감자화이팅...", TextOf("Dialogue"));
        Assert.False(Shown("Return"));
        manage.bossComplete = 1;
        // Runs no waiting frames, only Command's closing frame, so the changed bossComplete
        // reaches the dialogue.
        Play("wait 0");
        Assert.StartsWith("역시... 너가 보스를", TextOf("Dialogue"));
        Play("click Return");
        Assert.Equal("StartScene", Engine.scene);
    }

    [Fact]
    public void InventoryEquipsAndUsesOnlyWhatIsHeld()
    {
        GameManage manage = EnterTown();
        Play("click Bag", "click EquipC");
        Assert.True(Shown("NoClothes"));
        // Equipping without the item leaves the maximum MP at 50.
        Assert.Equal(50, manage.full_mp);
        manage.cPosin = 1;
        Play("click NoClothesOK", "click EquipC");
        Assert.Equal(150, manage.mp);
        Assert.Equal(150, manage.full_mp);
        Assert.Contains("C언어의 마법", TextOf("Equipped"));
        manage.hp = 30;
        manage.hpPlus = 1;
        manage.mp = 140;
        manage.mpPlus = 1;
        // HP from 30 and MP from 140 both end at their maximums, and the MP potion is used up.
        Play("click UseHP", "click UseMP");
        Assert.Equal(100, manage.hp);
        Assert.Equal(150, manage.mp);
        Assert.Equal(0, manage.mpPlus);
    }

    [Fact]
    public void CaveFightTradesBlowsPaysForAWinAndEndsInGameOver()
    {
        GameManage manage = EnterTown();
        Play("touch Cave", "touch CM");
        Assert.True(Shown("CaveFight"));
        Assert.InRange(manage.cmHp, 15, 24);
        Play("click Attack");
        Assert.Equal(manage.full_cave - manage.playerAttack, manage.cmHp);
        // 1.8 s after the click's frame the counterblow has not landed; one more frame and it has.
        Play("wait 1.7");
        Assert.Equal(100, manage.hp);
        Play("wait 0");
        Assert.Equal(100 - manage.caveAttack, manage.hp);

        int before = manage.hp;
        Play("wait 2", "click Defend", "wait 1.9");
        // The blocked amount is read from the digits in the Inform message.
        int blocked = int.Parse(Regex.Match(TextOf("Inform"), @"덕분에 (\d+)만큼").Groups[1].Value);
        Assert.InRange(blocked, 1, manage.caveAttack);
        Assert.Equal(before - manage.caveAttack + blocked, manage.hp);

        Play("wait 2", "click Item", "click DrinkHP");
        Assert.True(Shown("NoItem"));
        Play("click NoItemOK");
        Assert.True(Shown("Choice"));

        manage.cmHp = 1;
        // A monster at 1 HP dies to the attack; 4.1 s later the cave is back and a reward from 100
        // to 499 is paid.
        Play("click Attack", "wait 4");
        Assert.True(Shown("CaveExit"));
        Assert.False(Shown("CaveFight"));
        Assert.InRange(manage.money, 100, 499);

        // Leaving and touching CM again starts a fresh fight, which the monster wins against 1 HP.
        Play("leave CM", "touch CM");
        manage.hp = 1;
        manage.cmHp = 1000;
        Play("click Attack", "wait 6");
        Assert.True(Shown("GameOver"));
        Assert.False(Shown("CaveFight"));
    }

    [Fact]
    public void BossFightStartsOnlyWhenTheBossIsTouchedAndCanBeWon()
    {
        GameManage manage = EnterTown();
        Play("touch Boss");
        Assert.True(Shown("BossExit"));
        Assert.True(Shown("BM"));
        Assert.False(Shown("BossFight"));
        Play("touch BM");
        Assert.True(Shown("BossFight"));
        Assert.InRange(manage.bmHP, 100, 149);
        // The monster's HP label shows its current and full HP, equal at the start.
        Assert.Equal(manage.bmHP + " / " + manage.bmHP, TextOf("MonsterHP"));
        manage.bmHP = 1;
        Play("click Attack", "wait 2");
        Assert.Equal(1, manage.bossComplete);
    }
}
