/*
 * Holds all shared game state as public fields that most other scripts read and write after
 * finding the GameManage object by name. Start sets the starting values: 0 money, 100 hp, 50 mp
 * and 50 shield, a zero count for every item, every touch flag false, and the same placeholder
 * text for both equipped names.
 */
using UnityEngine;

public class GameManage : MonoBehaviour
{
    public int money;
    public int hp;
    public int mp;
    public int shield;

    public int store;
    public int quest;
    /// <summary>
    /// cave, quest, boss, caveMonster and bossMonster act as 0/1 flags; each border or touch script
    /// sets its flag to 1 so its panel switch runs once.
    /// </summary>
    public int cave;

    public int caveMonster;
    public int bossMonster;

    /// <summary>
    /// The full_* values are maximums shown as denominators; TouchMonster and TouchBoss fill
    /// full_cave and full_boss from the rolled health.
    /// </summary>
    public int full_hp;
    public int full_mp;
    public int full_cave;
    public int full_boss;

    public int playerAttack;
    public int caveAttack;
    public int bossAttack;

    /// <summary>
    /// Current health of the cave monster and of the boss; the turn scripts clamp them at 0 and
    /// treat exactly 0 as defeated.
    /// </summary>
    public int cmHp;
    public int bmHP;

    public int gain;
    public int boss;
    public int bossComplete;

    /// <summary>
    /// Item counts; UpdateClotes and the potion scripts require at least 1 before an item can be
    /// used.
    /// </summary>
    public int cPosin;
    public int jPosin;
    public int aPosin;
    public int dShield;
    public int bShield;
    public int sShield;
    public int hpPlus;
    public int mpPlus;

    public string magic;
    public string sshield;

    public bool isTouchStore;
    public bool isTouchQuest;
    public bool isTouchCave;
    public bool isTouchCM;
    public bool isTouchBoss;
    public bool isTouchBM;

    /// <summary>
    /// Index of the dialogue step shown by QuestText, advanced by questCount.
    /// </summary>
    public int questText;

    void Start()
    {
        money = 0;
        hp = 100;
        mp = 50;
       
        store = 0;
        quest = 0;
        cave = 0;
        shield = 50;
        caveMonster = 0;
        bossMonster = 0;
        gain = 0;

        isTouchStore = false;
        isTouchQuest = false;
        isTouchCave = false;
        isTouchCM = false;
        isTouchBoss = false;
        isTouchBM = false;

        cPosin = 0;
        jPosin = 0;
        aPosin = 0;
        dShield = 0;
        bShield = 0;
        sShield = 0;
        hpPlus = 0;
        mpPlus = 0;

        playerAttack = 0;
        caveAttack = 0;
        bossAttack = 0;
        boss = 0;
        full_boss = 0;
        bmHP = 0;
        bossComplete = 0;

        questText = 0;
        full_hp = 0;
        // full_mp starts at 50 to match the starting mp; equipping magic raises both.
        full_mp = 50;
        full_cave = 0;
        magic = "없음";
        sshield = "없음";
    }
}
