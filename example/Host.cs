// The host's part of Unity for this game: it builds the objects of StartScene and GameScene in
// code with the fields the scripts use (what loading a scene does in Unity), runs the frames of the
// engine stand-in in stubs/ and reads a player's commands, one a line, from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Host
{
    // The buttons of the loaded scene, each with the listeners it runs in order when pressed.
    public static Dictionary<GameObject, List<Action>> buttons = new Dictionary<GameObject, List<Action>>();

    /// <summary>
    /// A null from Command means the command was done; the quit check comes before printing, so a
    /// click that asks to quit ends the program without drawing another screen.
    /// </summary>
    public static void Main()
    {
        // UTF-8 so non-ASCII names and dialogue, such as the Korean text the tests use, print
        // intact.
        Console.OutputEncoding = Encoding.UTF8;
        Start();
        Console.WriteLine(Show());
        Console.WriteLine(">");
        string line;
        // ReadLine gives null at the end of input, which ends the loop.
        while ((line = Console.ReadLine()) != null)
        {
            string refused = Command(line);
            if (Application.quitRequested)
            {
                return;
            }
            Console.WriteLine(refused ?? Show());
            Console.WriteLine(">");
        }
    }

    /// <summary>
    /// Registers both builders under the names LoadScene looks up, loads StartScene and runs one
    /// frame, so its scripts get their Start call before anything is drawn or clicked; calling it
    /// again discards the current scene and starts over, as each test does.
    /// </summary>
    public static void Start()
    {
        Engine.scenes["StartScene"] = BuildStartScene;
        Engine.scenes["GameScene"] = BuildGameScene;
        SceneManager.LoadScene("StartScene");
        Engine.Frame(0.1);
    }

    // Carries out one command and runs one frame; what can't be done gives a line beginning with ?
    // and changes nothing.
    public static string Command(string line)
    {
        // At most three words: the third keeps its spaces, so "type NameInput 감자 용사" sets that
        // whole two-word text; an empty line gives one empty word and falls through to the
        // unknown-command case.
        string[] words = line.Split(' ', 3);
        if (words[0] == "wait" && words.Length == 2)
        {
            double seconds;
            // The negated range test also rejects NaN, which fails every comparison, and caps one
            // wait at a day.
            if (!double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || !(seconds >= 0 && seconds <= 86400))
            {
                return "? not a number of seconds: " + words[1];
            }
            // One frame per tenth of a second, rounded to a whole count: "wait 1.7" runs 17 frames
            // and, with the closing frame below, moves time on 1.8 s; "wait 0" runs only the
            // closing frame.
            for (int i = 0; i < Math.Round(seconds * 10); i++)
            {
                Engine.Frame(0.1);
            }
        }
        else if (words[0] == "click" && words.Length == 2)
        {
            // Find sees only objects active in the hierarchy, so a button under a hidden panel
            // counts as not shown, and names repeated in both fight panels resolve to the one now
            // visible.
            GameObject button = GameObject.Find(words[1]);
            if (button == null || !buttons.ContainsKey(button))
            {
                return "? no button shown: " + words[1];
            }
            // Listeners run in the order Button and any later Add gave them.
            foreach (Action listener in buttons[button])
            {
                listener();
            }
        }
        else if (words[0] == "type" && words.Length >= 2)
        {
            GameObject typed = GameObject.Find(words[1]);
            // Only an object carrying a Text can be typed into; a panel or plain button is
            // refused.
            if (typed == null || typed.GetComponent<Text>() == null)
            {
                return "? no text shown: " + words[1];
            }
            // With no third word the text is cleared.
            typed.GetComponent<Text>().text = words.Length == 3 ? words[2] : "";
        }
        else if ((words[0] == "touch" || words[0] == "leave") && words.Length == 2)
        {
            // Looked up by tag, not by name, through ShownTrigger.
            GameObject trigger = ShownTrigger(words[1]);
            if (trigger == null)
            {
                return "? no trigger shown: " + words[1];
            }
            // Player exists only in GameScene, the only scene with triggers, so it is found
            // whenever a trigger was. SendMessage hands the trigger's Collider2D to each of
            // Player's scripts that defines the method, as a physics contact would.
            GameObject.Find("Player").SendMessage(words[0] == "touch" ? "OnTriggerEnter2D" : "OnTriggerExit2D", trigger.GetComponent<Collider2D>());
        }
        else
        {
            return "? unknown command: " + line;
        }
        // Every refusal above returns before this line, so a refused command runs no frame and
        // leaves Engine.time unchanged.
        Engine.Frame(0.1);
        return null;
    }

    // The first trigger shown with that tag.
    static GameObject ShownTrigger(string tag)
    {
        // Engine.objects is in creation order, so the earliest built match wins; requiring a
        // Collider2D limits it to objects made by Trigger.
        foreach (GameObject found in Engine.objects)
        {
            if (found.activeInHierarchy && found.tag == tag && found.GetComponent<Collider2D>() != null)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>
    /// Draws only active objects, one a line in creation order, with the resolution in the header
    /// once a script has set a nonzero width. A button shows as [name], a trigger as (tag), a text
    /// as "name: text" with line breaks turned into " | ", checked in that order; the start of
    /// GameScene, for instance, draws NameInput and [OK] indented under Name.
    /// </summary>
    public static string Show()
    {
        StringBuilder screen = new StringBuilder("== " + Engine.scene);
        if (Screen.width > 0)
        {
            screen.Append(" " + Screen.width + "x" + Screen.height + (Screen.fullScreen ? " fullscreen" : ""));
        }
        screen.Append(" ==");
        foreach (GameObject shown in Engine.objects)
        {
            if (!shown.activeInHierarchy)
            {
                continue;
            }
            screen.Append("\n");
            // Two spaces per ancestor, so a child of a child is indented four.
            for (GameObject parent = shown.parent; parent != null; parent = parent.parent)
            {
                screen.Append("  ");
            }
            Text text = shown.GetComponent<Text>();
            if (buttons.ContainsKey(shown))
            {
                screen.Append("[" + shown.name + "]");
            }
            else if (shown.GetComponent<Collider2D>() != null)
            {
                screen.Append("(" + shown.tag + ")");
            }
            else if (text != null)
            {
                screen.Append(shown.name + ": " + text.text.Replace("\n", " | "));
            }
            else
            {
                screen.Append(shown.name);
            }
        }
        return screen.ToString();
    }

    /// <summary>
    /// Children of a hidden object count as hidden too, since activeInHierarchy checks every
    /// ancestor, so hiding a panel hides its labels and buttons.
    /// </summary>
    static GameObject Hidden(string name, GameObject parent)
    {
        GameObject hidden = new GameObject(name, parent);
        hidden.SetActive(false);
        return hidden;
    }

    static Text Label(string name, GameObject parent)
    {
        return new GameObject(name, parent).AddComponent<Text>();
    }

    static void Trigger(string tag, GameObject parent)
    {
        // Named and tagged alike, so Show prints "(Store)" and "touch Store" finds it.
        new GameObject(tag, parent).AddComponent<Collider2D>().gameObject.tag = tag;
    }

    // A button whose handler sits on it, as in a Unity scene; more listeners may follow.
    static T Button<T>(string name, GameObject parent, Func<T, Action> listener) where T : Component, new()
    {
        GameObject button = new GameObject(name, parent);
        T handler = button.AddComponent<T>();
        // Assigning replaces any earlier list for this object. listener(handler) turns a lambda
        // such as next => next.next into a delegate bound to this handler, whose fields are read
        // only when the button is clicked.
        buttons[button] = new List<Action> { listener(handler) };
        return handler;
    }

    static void BuildStartScene()
    {
        // LoadScene has already emptied Engine.objects, so the old scene's button entries must go
        // as well.
        buttons.Clear();
        GameObject title = new GameObject("Title");
        title.AddComponent<Resolution>();
        Button<StartButton>("Start", title, start => start.NextButton);
        Button<QuiteButton>("Quit", title, quit => quit.Quit);
    }

    static void BuildGameScene()
    {
        buttons.Clear();
        new GameObject("GameManage").AddComponent<GameManage>();
        GameObject player = new GameObject("Player");

        // Name entry: OK hides itself and shows NameCheck, No brings OK back and hides NameCheck,
        // and Yes hides both panels and shows the town.
        GameObject nameEntry = new GameObject("Name");
        Unvisuable unvisuable = nameEntry.AddComponent<Unvisuable>();
        Text nameInput = Label("NameInput", nameEntry);
        OneToOne ok = Button<OneToOne>("OK", nameEntry, next => next.next);
        // A root object, not a child of Name, so hiding Name leaves it as it is.
        GameObject nameCheck = Hidden("NameCheck", null);
        Text playerName = Label("PlayerName", nameCheck);
        nameScript copy = playerName.gameObject.AddComponent<nameScript>();
        copy.namee = playerName;
        copy.realName = nameInput;
        NextButton yes = Button<NextButton>("Yes", nameCheck, next => next.next);
        Tutorial tutorial = yes.gameObject.AddComponent<Tutorial>();
        // A second listener on Yes, run after NextButton's next; this component sits on the Yes
        // object, which that first listener hides.
        buttons[yes.gameObject].Add(tutorial.tutorialalal);
        NameCheck no = Button<NameCheck>("No", nameCheck, check => check.checkPanel);
        // Set after the buttons are built, which works because the listeners read these fields
        // only on click.
        ok.hide = ok.gameObject;
        ok.appear = nameCheck;
        no.button = ok.gameObject;
        no.nameCheck = nameCheck;

        GameObject town = new GameObject("Town");
        Text status = Label("Status", town);
        status.gameObject.AddComponent<Money>().money = status;
        // The tutorial box is a child of town, so it is drawn only while the town is shown.
        tutorial.tutorialBox = new GameObject("Tutorial", town);
        InvenOpen bag = Button<InvenOpen>("Bag", town, open => open.Open);
        Trigger("Store", town);
        Trigger("Quest", town);
        Trigger("Cave", town);
        Trigger("Boss", town);
        unvisuable.scene = town;
        yes.hide_1 = nameEntry;
        yes.hide_2 = nameCheck;
        yes.appear = town;

        // A hidden root panel that Bag's InvenOpen shows and Close hides.
        GameObject inventory = Hidden("Inventory", null);
        bag.inven = inventory;
        Text items = Label("Items", inventory);
        items.gameObject.AddComponent<Inform>().money = items;
        Text equipped = Label("Equipped", inventory);
        equipped.gameObject.AddComponent<clothes>().clothess = equipped;
        // Each button gets its own UpdateClotes; all eight share the NoClothes notice, set in the
        // loop below.
        UpdateClotes[] equip =
        {
            Button<UpdateClotes>("EquipC", inventory, use => use.buyC),
            Button<UpdateClotes>("EquipJava", inventory, use => use.buyJ),
            Button<UpdateClotes>("EquipAsm", inventory, use => use.buyA),
            Button<UpdateClotes>("EquipDShield", inventory, use => use.dShield),
            Button<UpdateClotes>("EquipDBShield", inventory, use => use.buyDB),
            Button<UpdateClotes>("EquipSysShield", inventory, use => use.buySy),
            Button<UpdateClotes>("UseHP", inventory, use => use.plushphp),
            Button<UpdateClotes>("UseMP", inventory, use => use.plusmpmp),
        };
        Button<InvenClose>("Close", inventory, close => close.Close).inven = inventory;
        GameObject noClothes = Hidden("NoClothes", inventory);
        Button<CloseNoMoney>("NoClothesOK", noClothes, close => close.close).noMoney = noClothes;
        foreach (UpdateClotes use in equip)
        {
            use.noClothes = noClothes;
        }

        // A hidden root panel, shown and hidden through the StoreBorder on Player, which gets
        // store and town below.
        GameObject store = Hidden("Store", null);
        store.AddComponent<StoreBuy>();
        Text storeStatus = Label("StoreStatus", store);
        storeStatus.gameObject.AddComponent<Money>().money = storeStatus;
        // Eight separate BuyingcPosion components that all share the NoMoney notice below.
        BuyingcPosion[] buy =
        {
            Button<BuyingcPosion>("BuyC", store, shop => shop.buyC),
            Button<BuyingcPosion>("BuyJava", store, shop => shop.buyJ),
            Button<BuyingcPosion>("BuyAsm", store, shop => shop.buyA),
            Button<BuyingcPosion>("BuyDShield", store, shop => shop.dShield),
            Button<BuyingcPosion>("BuyDBShield", store, shop => shop.buyDB),
            Button<BuyingcPosion>("BuySysShield", store, shop => shop.buySy),
            Button<BuyingcPosion>("BuyHP", store, shop => shop.buyHP),
            Button<BuyingcPosion>("BuyMP", store, shop => shop.buyMP),
        };
        QuitStore storeExit = Button<QuitStore>("StoreExit", store, quit => quit.next);
        storeExit.hide = store;
        storeExit.appear = town;
        GameObject noMoney = Hidden("NoMoney", store);
        Button<CloseNoMoney>("NoMoneyOK", noMoney, close => close.close).noMoney = noMoney;
        foreach (BuyingcPosion shop in buy)
        {
            shop.noMoney = noMoney;
        }

        // QuestText is given its Next, Bye and Return objects; Return uses the same Reutrn.re
        // handler as the Restart button on GameOver.
        GameObject quest = Hidden("Quest", null);
        Text dialogue = Label("Dialogue", quest);
        QuestText questText = dialogue.gameObject.AddComponent<QuestText>();
        questText.quest = dialogue;
        questText.next = Button<questCount>("Next", quest, count => count.questC).gameObject;
        QuitQuest bye = Button<QuitQuest>("Bye", quest, quit => quit.next);
        bye.hide = quest;
        bye.appear = town;
        questText.quite = bye.gameObject;
        questText.retrn = Button<Reutrn>("Return", quest, back => back.re).gameObject;

        GameObject cave = Hidden("Cave", null);
        Trigger("CM", cave);
        CaveQuit caveExit = Button<CaveQuit>("CaveExit", cave, quit => quit.next);
        caveExit.hide = cave;
        caveExit.appear = town;
        // dynamic because the eight fight scripts are unrelated types that share field names; a
        // misspelt field would fail only at run time. GameOver is built after both fights, so
        // their GameOver fields are filled in by the loop at the end.
        List<dynamic> fightScripts = new List<dynamic>();
        // The fight panel is a root object, so an area and its fight can be hidden and shown
        // independently.
        GameObject[] caveFight = Fight("CaveFight", cave, playerName, fightScripts);
        GameObject boss = Hidden("Boss", null);
        Trigger("BM", boss);
        CaveQuit bossExit = Button<CaveQuit>("BossExit", boss, quit => quit.next);
        bossExit.hide = boss;
        bossExit.appear = town;
        GameObject[] bossFight = Fight("BossFight", boss, playerName, fightScripts);
        GameObject gameOver = Hidden("GameOver", null);
        Button<Reutrn>("Restart", gameOver, back => back.re);
        foreach (dynamic script in fightScripts)
        {
            script.GameOver = gameOver;
        }

        // Player's scripts receive the trigger messages sent by "touch" and "leave".
        StoreBorder storeBorder = player.AddComponent<StoreBorder>();
        storeBorder.store = store;
        storeBorder.town = town;
        QuestBorder questBorder = player.AddComponent<QuestBorder>();
        questBorder.quest = quest;
        questBorder.town = town;
        CaveBorder caveBorder = player.AddComponent<CaveBorder>();
        caveBorder.town = town;
        caveBorder.cave = cave;
        BossBorder bossBorder = player.AddComponent<BossBorder>();
        bossBorder.town = town;
        bossBorder.boss = boss;
        TouchMonster touchMonster = player.AddComponent<TouchMonster>();
        touchMonster.cave = cave;
        // Indices follow Fight's return order: panel, Choice, Inform, then the Item button.
        touchMonster.caveM = caveFight[0];
        touchMonster.choice = caveFight[1];
        touchMonster.informtext = caveFight[2];
        touchMonster.button = caveFight[3];
        TouchBoss touchBoss = player.AddComponent<TouchBoss>();
        touchBoss.boss = boss;
        touchBoss.bossM = bossFight[0];
        touchBoss.choice = bossFight[1];
        touchBoss.informtext = bossFight[2];
        touchBoss.button = bossFight[3];
    }

    // Builds a fight panel for an area; gives the panel, its Choice, Inform and Item objects, and
    // adds its four fight scripts to scripts, which still want GameOver.
    static GameObject[] Fight(string name, GameObject area, Text playerName, List<dynamic> scripts)
    {
        // Both fight panels hold the same child names; only one is active at a time, so Find
        // reaches the right one.
        GameObject fight = Hidden(name, null);
        Text playerHP = Label("PlayerHP", fight);
        playerHP.gameObject.AddComponent<PlayerHP>().Playerhp = playerHP;
        Text monsterHP = Label("MonsterHP", fight);
        monsterHP.gameObject.AddComponent<MonsterHP>().Monsterhp = monsterHP;
        GameObject choice = new GameObject("Choice", fight);
        Attack attack = Button<Attack>("Attack", choice, blow => blow.attackM);
        Shield shield = Button<Shield>("Defend", choice, guard => guard.shieldM);
        OneToOne item = Button<OneToOne>("Item", choice, next => next.next);
        GameObject items = Hidden("Items", fight);
        item.hide = choice;
        item.appear = items;
        plusHP drinkHP = Button<plusHP>("DrinkHP", items, drink => drink.plusH);
        plusMp drinkMP = Button<plusMp>("DrinkMP", items, drink => drink.plusH);
        Text inform = Label("Inform", fight);
        // Label has no hidden variant, so Inform is hidden here after creation.
        inform.gameObject.SetActive(false);
        GameObject noItem = Hidden("NoItem", fight);
        NoItem noItemOK = Button<NoItem>("NoItemOK", noItem, close => close.noItem);
        noItemOK.close = noItem;
        noItemOK.open = choice;
        drinkHP.noItem = noItem;
        drinkMP.noItem = noItem;
        dynamic[] turns = { attack, shield, drinkHP, drinkMP };
        foreach (dynamic turn in turns)
        {
            turn.inform = inform;
            turn.naame = playerName;
            // Attack and Defend are chosen from Choice and the potions from Items, so each hides
            // its own menu first; all four then show Inform and later swap it back for Choice.
            turn.firstHide = turn is Attack || turn is Shield ? choice : items;
            turn.firstAppear = inform.gameObject;
            turn.hide = inform.gameObject;
            turn.appear = choice;
            turn.CaveFight = fight;
            turn.Cave = area;
            scripts.Add(turn);
        }
        // The order matters: the builder reads these by index.
        return new GameObject[] { fight, choice, inform.gameObject, item.gameObject };
    }
}
