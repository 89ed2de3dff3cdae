// The Play scene's units: the mission target's HP bar on "Camera_UI" (Hud_HP maps the main camera's
// view onto it), and the support-unit gauge (Play_Tutorial_SupportUnit, the play scene's Support_Unit)
// with its button, a support unit and its volley. The mission units are prefabs that a challenge
// stage hands to Data_Singleton (DefenseUnit, protectUnit, cannonUnit; Play_Manager puts them out);
// the goal is a prefab that a stage holds.
using UnityEngine;

public static partial class Scenes
{
    static partial void PlayUnits()
    {
        var gm = GameObject.Find("GameManager").GetComponent<Play_Manager>();
        // One UI unit a pixel.
        var uiCamera = Make<Camera>("Camera_UI");
        uiCamera.orthographicSize = Screen.height / 2f;
        gm.MissionTarget_OBJ = Make("MissionTarget", uiCamera.transform);
        gm.MissionTarget_LifeUI = Make<UISprite>("MissionTarget_Life", gm.MissionTarget_OBJ.transform);
        gm.MissionTarget_OBJ.SetActive(false);

        var gauge = SupportGauge(10);
        var units = Make("Support_Units");
        var unit = SupportUnit<Reinforcements>(gauge, units.transform);
        var ammo = Make<Play_SupportAmmo>("SupportAmmo", unit.transform);
        ammo.SupportUnit = unit;
        ammo.SupportAmmo_Arry = new GameObject[7]; // one slot a shot (the script's own array has six)
        for (int i = 0; i < ammo.SupportAmmo_Arry.Length; i++)
        {
            var shot = Make("SupportAmmo" + i, null, "Bullet");
            shot.AddComponent<SphereCollider>().isTrigger = true;
            shot.AddComponent<Bullet_Power>().Power = 1;
            shot.SetActive(false);
            ammo.SupportAmmo_Arry[i] = shot;
        }

        // The button calls a unit, empties the gauge and starts the called unit's volley.
        var button = Button("SupportUnit_Button", gauge.gameObject, "SupportUnit_Coming").gameObject;
        button.AddComponent<Animation>();
        gauge.AnimationButtonOBJ = button;
        var empty = button.AddComponent<UIButtonMessage>();
        empty.target = gauge.gameObject;
        empty.functionName = "SupportUnit_Re";
        var volley = button.AddComponent<UIButtonMessage>();
        volley.target = units;
        volley.functionName = "SupportAmmo";
        volley.includeChildren = true;
    }

    public static GameObject DefenseUnitPrefab() => MissionUnit<DefenseUnit_AI>("DefenseUnit", 3, 3);

    public static GameObject ProtectUnitPrefab()
    {
        var unit = MissionUnit<ProtectUnit_AI>("ProtectUnit", 4, 1);
        var spin = unit.transform.Find("BossModeling").gameObject.AddComponent<ProtectUnit_Rotation>();
        spin.SpinSpeed = 90;
        spin.SpeedChange = 10;
        spin.Changetime1 = 1;
        spin.Changetime2 = 3;
        spin.Changetime3 = 2;
        return unit;
    }

    /// <summary>The cannon unit circles its points round the cannon, which stands with the points
    /// (they stay in the world while the unit moves) and holds the player.</summary>
    public static GameObject CannonUnitPrefab()
    {
        var unit = MissionUnit<CannonUnit_AI>("CannonUnit", 4, 3);
        var cannon = Make("Cannon", unit.transform.Find("Move_Point_Root"));
        cannon.transform.localPosition = new Vector3(4, 0, 4);
        var body = Make("CannonBody", cannon.transform);
        cannon.AddComponent<Cannon>().CannonBody = body;
        return unit;
    }

    public static GameObject GoalPrefab()
    {
        var goal = Engine.Prefab("Goal");
        goal.AddComponent<SphereCollider>().isTrigger = true;
        goal.AddComponent<Goal>();
        return goal;
    }

    /// <summary>A unit prefab with its body, HP bar and effects, and its points 8 apart on a square
    /// from the origin, with trigger colliders. The three unit scripts name their fields alike.</summary>
    static GameObject MissionUnit<T>(string name, int count, float speed) where T : MonoBehaviour
    {
        var unit = Engine.Prefab(name);
        var modeling = Make("BossModeling", unit.transform);
        var root = Make("Move_Point_Root", unit.transform);
        var points = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            points[i] = Make(name + "_Point" + i, root.transform);
            points[i].transform.localPosition = new Vector3(i == 1 || i == 2 ? 8 : 0, 0, i >= 2 ? 8 : 0);
            points[i].AddComponent<SphereCollider>().isTrigger = true;
        }
        modeling.AddComponent<MeshRenderer>();
        unit.AddComponent<Rigidbody>();
        unit.AddComponent<BoxCollider>().isTrigger = true;
        unit.AddComponent<Effect_Destroy>();
        unit.AddComponent<Hud_HP>();
        dynamic ai = unit.AddComponent<T>();
        ai.BossModeling = modeling;
        ai.Move_Point_Root = root;
        ai.Move_Point = points;
        ai.ForwardMoveSpeed = speed;
        ai.RotationSpeed = 2f;
        return unit;
    }

    /// <summary>The gauge's support unit, called by its button: Reinforcements in the play scene,
    /// Play_Tutorial_Reinforcement in the tutorial (the two name their fields alike).</summary>
    static GameObject SupportUnit<T>(Play_Tutorial_SupportUnit gauge, Transform parent = null) where T : MonoBehaviour
    {
        var unit = Make("Reinforcement", parent);
        unit.AddComponent<Rigidbody>();
        unit.AddComponent<BoxCollider>().isTrigger = true;
        unit.AddComponent<Effect_Destroy>();
        var mesh = Make<MeshRenderer>("Gacha_Mesh", unit.transform).gameObject;
        dynamic support = unit.AddComponent<T>();
        support.Support_UnitRoot = gauge.gameObject;
        support.Gacha_Mesh = mesh;
        support.Support_Unit_StartPoint = Make("Support_Unit_StartPoint");
        support._MoveSpeed = 8;
        support.Life = 3;
        support.SpeedTimer = 1;
        support.Change_Speed = 4;
        support.MinSpeed = 4;
        unit.SetActive(false);
        gauge.SupportUnit_Arry = new[] { unit };
        return unit;
    }

    /// <summary>The support-unit gauge (the play scene's and the tutorial's), full after startTime seconds.</summary>
    static Play_Tutorial_SupportUnit SupportGauge(int startTime)
    {
        var gauge = Make<Play_Tutorial_SupportUnit>("SupportUnit");
        gauge.BombUI = Make<UISprite>("SupportUnit_Gauge", gauge.transform);
        gauge.Eff = Make("SupportUnit_Eff", gauge.transform);
        gauge.Ready = new AnimationClip("Ready");
        gauge.Stop = new AnimationClip("Stop");
        gauge.StartTime = startTime;
        return gauge;
    }
}
