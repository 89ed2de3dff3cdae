// The first-run Tutorial scene: a round (manager, loading cover, the tutorial's craft with the play
// scene's first gun), the steering hints, a tutorial enemy, and the support-unit gauge whose button
// calls a unit and ends the tutorial.
using UnityEngine;

public static partial class Scenes
{
    static partial void TutorialScene()
    {
        var gmObj = Round<PC_Ctrl_Tutorial>().gameObject;
        CraftGun(GameObject.FindWithTag("Now_Player").transform);

        var hints = Make<Play_UI_Tutorial>("Tutorial_UI");
        hints.GM = gmObj;
        hints.TutorialLeft = Window("TutorialLeft", hints.transform);
        hints.TutorialRight = Window("TutorialRight", hints.transform);
        hints.TutorialLeftText = Window("TutorialLeftText", hints.transform);
        hints.TutorialRightText = Window("TutorialRightText", hints.transform);

        // Ahead of the craft, coming at it, turning left after 2 s.
        var enemy = Make("Tutorial_Enemy", null, "Enemy");
        enemy.transform.position = new Vector3(0, 0, 20);
        enemy.transform.rotation = Quaternion.Euler(0, 180, 0);
        enemy.AddComponent<Rigidbody>();
        enemy.AddComponent<SphereCollider>().isTrigger = true;
        enemy.AddComponent<Effect_Destroy>();
        var ai = enemy.AddComponent<Play_Tutorial_Enemy>();
        ai.Life = 2;
        ai.ForwardMoveSpeed = 2;
        ai.RotationSpeed = 45;
        ai.phase1Time = 2;
        ai.phase1Direction = Play_Tutorial_Enemy.phase1_Direction.Left;

        var gauge = SupportGauge(5);
        gauge.AnimationButtonOBJ = Button("SupportUnit_Button", gauge.gameObject, "Tutorial_Boom").gameObject;
        gauge.AnimationButtonOBJ.AddComponent<Animation>();

        SupportUnit<Play_Tutorial_Reinforcement>(gauge);
    }
}
