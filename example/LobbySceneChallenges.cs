// The Lobby's challenge select, inside Game_Manager's ChallengeMode window: the strip
// (Challenge_Manager with its blank Pattern slot, Challange_Root and Challange_PosDummy), its Left and
// Right buttons, the stage entries and the button that plays the current stage.
using UnityEngine;
using CT = Challenge_Stage.Challenge_Type;

public static partial class Scenes
{
    static partial void LobbyChallenges()
    {
        var window = GameObject.Find("GameManager").GetComponent<Game_Manager>().ChallengeMode.transform;
        var strip = Make<Challenge_Manager>("Challenge_Manager", window);
        strip.Speed = 10f;
        strip.Pattern = Engine.Prefab("Pattern");
        strip.Challange_Root = Make("Challange_Root", window);
        strip.Challange_PosDummy = Make("Challange_PosDummy", window);
        Button("Challenge_Left", strip.gameObject, "Left");
        Button("Challenge_Right", strip.gameObject, "Right");
        Button("ChallengeButton", GameObject.Find("PlayLimit"), "PlayChallenge_Heart").transform.SetParent(window, false);

        // An entry for every stage, 1-101 and the last one (102), each at its slot of the strip: the
        // types in turn, 1-8 as the lobby has always had them (5-8 the mission rounds). The opponents
        // and mission units are the play scene's; the mission rounds' enemies hit with power 1.
        var types = new[] { CT.enemykill, CT.survival, CT.bigboss, CT.getcoin, CT.defense, CT.protect, CT.cannon, CT.goal, CT.rival, CT.useboom, CT.usedash, CT.StageClear };
        var rival = RivalPrefab();
        var bigBoss = BigBossPrefab();
        var defenseUnit = DefenseUnitPrefab();
        var protectUnit = ProtectUnitPrefab();
        var cannonUnit = CannonUnitPrefab();
        var goalStage = GoalStagePrefab();
        var goalDeadLine = Engine.Prefab("ChallengeDeadLine");
        for (int n = 1; n <= 102; n++)
        {
            var stage = Make<Challenge_Stage>("Challenge_Stage" + n, strip.Challange_Root.transform);
            var t = stage.transform;
            stage.StageNow = n;
            t.localPosition = new Vector3(280 * (n - 1), 50, 0);
            stage.CT = n == 102 ? CT.StageClear : types[(n - 1) % types.Length];
            var mission = stage.CT == CT.defense || stage.CT == CT.protect || stage.CT == CT.cannon || stage.CT == CT.goal;
            stage.Recommanded_Lv = 5 * n;
            // What a count stage asks: kills, coins taken, seconds alive, support units called, boosters
            // used, the round's score (10 a plain enemy).
            stage.ChallengeClear_Score = stage.CT == CT.survival ? 30 + n : stage.CT == CT.useboom || stage.CT == CT.getcoin ? 2
                : stage.CT == CT.usedash ? 3 : stage.CT == CT.StageClear ? 10 * (5 + n / 4) : 10 + n / 4;
            stage.EnemyLife = 1 + (n - 1) / 10;
            stage.EnemyPower = mission ? 1 : 1 + (n - 1) / 20;
            stage.GoldGift = n % 2 == 1;
            stage.BonusGold = 100 * n;
            stage.SubWeaponNum = 1;
            stage.BigBoss = stage.CT == CT.bigboss ? bigBoss : null;
            stage.Rival = stage.CT == CT.rival ? new[] { rival } : null;
            stage.BigBossLife = stage.RivalLife = 5 * stage.EnemyLife;
            // The mission units take five hits; protect and cannon are held for 10 s.
            stage.DefenseUnit = stage.CT == CT.defense ? defenseUnit : null;
            stage.protectUnit = stage.CT == CT.protect ? protectUnit : null;
            stage.cannonUnit = stage.CT == CT.cannon ? cannonUnit : null;
            stage.DefenseUnitLife = stage.protectUnitLife = stage.cannonUnitLife = 5;
            stage.protectSecond = stage.cannonProtectTime = 10;
            if (stage.CT == CT.goal)
            {
                // The goal round's own stage (placed instead of the normal one).
                stage.ChallengeDeadLine_Pref = goalDeadLine;
                stage.ChallengeStage_Pref = goalStage;
            }
            stage.Stage_Goal = Window("Stage_Goal", t);
            stage.Stage_GoalUI = Make<UILabel>("Stage_GoalUI", t);
            stage.uilocalKey = stage.Stage_GoalUI.gameObject.AddComponent<UILocalize>();
            stage.Stage_GoalUI.gameObject.SetActive(false);
            stage.RecommandedLv = Make<UILabel>("RecommandedLv", t);
            stage.RecommandText = Make("RecommandText", t);
            stage.GiftIcon = Window("GiftIcon", t);
            stage.Gold = Window("Gold", t);
            stage.SubWeapon = Window("SubWeapon", t);
        }
    }

    /// <summary>The goal round's stage: a blank background and a boundary set with the goal off the
    /// craft's straight course.</summary>
    static GameObject GoalStagePrefab()
    {
        var stage = Blanks("ChallengeStage", 1, true)[0];
        var goal = GoalPrefab().transform;
        goal.SetParent(stage.transform, false);
        goal.localPosition = new Vector3(8, 0, 8);
        return stage;
    }
}
