// The Lobby's challenge select, inside Game_Manager's ChallengeMode window: the strip
// (Challenge_Manager with its blank Pattern slot, Challange_Root and Challange_PosDummy), its Left and
// Right buttons, a few stage entries and the button that plays the current stage.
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

        // Stages 1-8 and the last entry (102), each at its slot of the strip.
        var types = new[] { CT.enemykill, CT.survival, CT.bigboss, CT.getcoin, CT.defense, CT.protect, CT.cannon, CT.goal, CT.StageClear };
        for (int n = 0; n < types.Length; n++)
        {
            var stage = Make<Challenge_Stage>("Challenge_Stage" + (n + 1), strip.Challange_Root.transform);
            var t = stage.transform;
            stage.StageNow = n < types.Length - 1 ? n + 1 : 102;
            t.localPosition = new Vector3(280 * (stage.StageNow - 1), 50, 0);
            stage.CT = types[n];
            stage.Recommanded_Lv = 5 * (n + 1);
            stage.ChallengeClear_Score = 30 * (n + 1);
            stage.EnemyLife = stage.EnemyPower = n + 1;
            stage.GoldGift = n % 2 == 0;
            stage.BonusGold = 100 * (n + 1);
            stage.SubWeaponNum = 1;
            stage.BigBoss = stage.CT == Challenge_Stage.Challenge_Type.bigboss ? Engine.Prefab("BigBoss") : null;
            // The mission units take five hits; protect and cannon are held for 10 s.
            stage.DefenseUnit = stage.CT == CT.defense ? DefenseUnitPrefab() : null;
            stage.protectUnit = stage.CT == CT.protect ? ProtectUnitPrefab() : null;
            stage.cannonUnit = stage.CT == CT.cannon ? CannonUnitPrefab() : null;
            stage.DefenseUnitLife = stage.protectUnitLife = stage.cannonUnitLife = 5 * stage.EnemyPower;
            stage.protectSecond = stage.cannonProtectTime = 10;
            if (stage.CT == CT.goal)
            {
                // The goal round's own stage (placed instead of the normal one): a blank background
                // and a boundary set with the goal off the craft's straight course.
                stage.ChallengeDeadLine_Pref = Engine.Prefab("ChallengeDeadLine");
                stage.ChallengeStage_Pref = Blanks("ChallengeStage", 1, true)[0];
                var goal = GoalPrefab().transform;
                goal.SetParent(stage.ChallengeStage_Pref.transform, false);
                goal.localPosition = new Vector3(8, 0, 8);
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
}
