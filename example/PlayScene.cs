// The Play scene's core: the manager, the loading cover that starts the round, the stage builder
// with blank stage and boundary prefabs and a steering pad in the obstacle set, the ground's edge,
// the player's craft, the camera, the back key's lobby button and the pickups.
using UnityEngine;

public static partial class Scenes
{
    static partial void PlayCore()
    {
        var gm = Round<PC_Ctrl>();
        var gmObj = gm.gameObject;

        Make<AudioSource>("BGM");
        var stage = Make<StageDeadLine_Manager>("StageDeadLine_Manager");
        stage.GM = gmObj;
        stage.Stage_Pos = Make("Stage_Pos");
        stage.DeadLine_Pos = Make("DeadLine_Pos");
        stage.BonusStageTime = Make<UILabel>("BonusStageTime");
        stage.BonusStageTime.gameObject.SetActive(false);
        stage.BonusStageTimeCount = 30;
        stage.BonusStageCount = 5;
        stage.Stage = Blanks("Stage", 13, false);
        stage.Tutorial_DeadLineSet = Blanks("Tutorial_DeadLineSet", 13, true);
        stage.TagMode_DeadLineSet = Blanks("TagMode_DeadLineSet", 13, true);
        stage.BossMode_DeadLineSet = Blanks("BossMode_DeadLineSet", 1, true);
        stage.Pixel_DeadLineSet = Blanks("Pixel_DeadLineSet", 1, true);
        stage.Ocean_DeadLineSet = Blanks("Ocean_DeadLineSet", 1, true);
        stage.Space_DeadLineSet = Blanks("Space_DeadLineSet", 1, true);
        stage.Chess_DeadLineSet = Blanks("Chess_DeadLineSet", 1, true);
        stage.Grand_DeadLineSet = Blanks("Grand_DeadLineSet", 1, true);
        stage.City_DeadLineSet = Blanks("City_DeadLineSet", 1, true);
        stage.Forest_DeadLineSet = Blanks("Forest_DeadLineSet", 1, true);
        stage.WaterFront_DeadLineSet = Blanks("WaterFront_DeadLineSet", 1, true);
        stage.CitySmall_DeadLineSet = Blanks("CitySmall_DeadLineSet", 1, true);
        stage.BrokenSand_DeadLineSet = Blanks("BrokenSand_DeadLineSet", 1, true);
        stage.BrokenOcean_DeadLineSet = Blanks("BrokenOcean_DeadLineSet", 1, true);
        stage.BrokenCity_DeadLineSet = Blanks("BrokenCity_DeadLineSet", 1, true);
        stage.Chess2_DeadLineSet = Blanks("Chess2_DeadLineSet", 1, true);
        stage.BonusStage_DeadLineSet = Blanks("BonusStage_DeadLineSet", 1, true);
        stage.BonusStagePref = Engine.Prefab("BonusStage");
        stage.Obstacle_ModeSet0 = Blanks("Obstacle_ModeSet0", 1, false);
        stage.Obstacle_ModeSet1 = Blanks("Obstacle_ModeSet1", 1, false);
        stage.Obstacle_ModeSet2 = Blanks("Obstacle_ModeSet2", 1, false);
        // A steering pad off the craft's straight course, ahead on its right: it turns the craft back (-z).
        var pad = Make("Moving_Obj", stage.Obstacle_ModeSet0[0].transform);
        pad.transform.localPosition = new Vector3(8, 0, 12);
        pad.transform.localRotation = Quaternion.Euler(0, 180, 0);
        pad.AddComponent<Rigidbody>();
        var padArea = pad.AddComponent<BoxCollider>();
        padArea.size = new Vector3(3, 1, 3);
        padArea.isTrigger = true;
        pad.AddComponent<Moving_Obj>();

        // The ground ends 75 out, far past the boundary: what drives off it (a support unit after
        // its volley, an enemy) touches this "Ground" edge and leaves.
        for (int side = 0; side < 4; side++)
        {
            var edge = Make("Ground_Edge", null, "Ground");
            var x = side == 0 ? 75 : side == 1 ? -75 : 0;
            var z = side == 2 ? 75 : side == 3 ? -75 : 0;
            edge.transform.position = new Vector3(x, 0, z);
            edge.AddComponent<BoxCollider>().size = x != 0 ? new Vector3(1, 10, 151) : new Vector3(151, 10, 1);
        }

        Make("Enemy_Spawn");

        // Back key: the lobby button (the play scene reads no lobby window, so its Game_Manager is blank).
        var close = Make<GameCloseMenu>("GameCloseMenu");
        close.PlayScene = true;
        close.TimeScale = 1;
        close.GM = close.gameObject.AddComponent<Game_Manager>();
        close.GM.GoldT = gm.GoldT;
        close.LobbyButton = Button("LobbyButton", close.gameObject, "Lobby").gameObject;
        close.LobbyButton.SetActive(false);

        Pickup("Coin", new Vector3(0, 0, 3));
        Pickup("Item_Bullet", new Vector3(0, 0, 6));
    }

    /// <summary>What a round needs in the Play and the Tutorial scene: the manager on "GameManager",
    /// the loading cover that starts the round, the craft (a T) and what the craft looks up.</summary>
    static Play_Manager Round<T>() where T : PC_Ctrl
    {
        var gmObj = Make("GameManager", null, "Play_Manager");
        gmObj.AddComponent<AudioSource>();
        var gm = gmObj.AddComponent<Play_Manager>();
        var life = Make("Life");
        gm.Life1 = Make<UISprite>("Life1", life.transform).gameObject;
        gm.Life2 = Make<UISprite>("Life2", life.transform).gameObject;
        gm.Life3 = Make<UISprite>("Life3", life.transform).gameObject;
        gm.Life4 = Make<UISprite>("Life4", life.transform).gameObject;
        gm.Life5 = Make<UISprite>("Life5", life.transform).gameObject;
        gm.GoldT = Make<UILabel>("Gold_Text");
        gm.BulletLabel = Make<UILabel>("Bullet_Text");
        gm.Bullet = 30;
        gm.bulletmax = 50;
        gm.Item_Bullet = 10;
        gm.EnemyDamage = 1;
        gm.Hit_Text = Make("Hit_Text");
        gm.Hit_Text.SetActive(false);
        gm.ReLoad_Text = Make("ReLoad_Text");
        gm.ReLoad_Text.SetActive(false);

        var loader = Make<Play_Tutorial_LoadMgr>("Loading");
        loader.GameManager = gmObj;
        loader.Loading_Screen = Make<UISprite>("Loading_Screen", loader.transform).gameObject;

        var bonus = Make("BoosterBonus", null, "BoosterBonus");
        bonus.AddComponent<ParticleSystem>();
        bonus.AddComponent<Play_BoosterBullet_Manager>();
        Make("Booster");
        Make<ParticleSystem>("Bound_Eff");
        Make<RenderCamera>("Screenshot");
        var camera = Make("Main Camera", null, "MainCamera");
        camera.transform.position = new Vector3(0, 20, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraFollow>();

        var pc = Make("PC", null, "Now_Player");
        var mesh = Make<PC_turn>("Gacha_Mesh", pc.transform).gameObject;
        pc.AddComponent<Rigidbody>();
        pc.AddComponent<BoxCollider>();
        var ctrl = pc.AddComponent<T>();
        ctrl.Gacha_Mesh = mesh;
        ctrl.Life = 3;
        ctrl._MoveSpeed = 5;
        ctrl._RotationSpeed = 90;
        // The bounce pushes the craft back from the line it hit.
        ctrl.DeadLineBounce_Force = -300;
        return gm;
    }

    /// <summary>Blank prefabs name0..name(count-1); a boundary set is a square of "DeadLine" walls
    /// 15 units out from its centre.</summary>
    static GameObject[] Blanks(string name, int count, bool boundary)
    {
        var set = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            set[i] = Engine.Prefab(name + i);
            if (!boundary) continue;
            for (int side = 0; side < 4; side++)
            {
                var wall = Make("Wall", set[i].transform, "DeadLine");
                var x = side == 0 ? 15 : side == 1 ? -15 : 0;
                var z = side == 2 ? 15 : side == 3 ? -15 : 0;
                wall.transform.localPosition = new Vector3(x, 0, z);
                wall.AddComponent<BoxCollider>().size = x != 0 ? new Vector3(1, 1, 31) : new Vector3(31, 1, 1);
            }
        }
        return set;
    }

    static void Pickup(string tag, Vector3 position)
    {
        var item = Make(tag, null, tag);
        item.transform.position = position;
        item.AddComponent<SphereCollider>().isTrigger = true;
    }
}
