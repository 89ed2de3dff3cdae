// The scene decorations and empty scripts (spinners, drag spin, boundary colour, shadow option,
// time-bonus label, bonus-coin text, SNS buttons), on the Lobby and Play scenes.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// All lobby decorations hang under one Decorations root; Unit_Model's Obeject_Spin keeps its
    /// own default values.
    /// </summary>
    static partial void LobbyDecorations()
    {
        var root = Make("Decorations");
        Make<Object_Spin>("Spin_Planet", root.transform).SpinSpeed = 30f;
        Make<Object_Spin2>("Spin_Ring", root.transform).SpinSpeed = 30f;
        Make<Obeject_Spin>("Unit_Model", root.transform);
        // Title is made as a sibling under the same root and handed to the a field.
        Make<NewBehaviourScript>("Title_Shake", root.transform).a = Make("Title", root.transform);
        Make<NewBehaviourScript1>("Empty_Script", root.transform);
        Make<ItemData>("Item_Data", root.transform);
    }

    static partial void PlayDecorations()
    {
        var root = Make("Decorations");
        var deadLine = Make<Play_DeadLineColor>("DeadLine_Color", root.transform);
        // Play_DeadLineColor gets a MeshRenderer on its own object, along with two textures,
        // Normal and Hit.
        deadLine.gameObject.AddComponent<MeshRenderer>();
        deadLine.Normal = new Texture("DeadLine_Normal");
        deadLine.Hit = new Texture("DeadLine_Hit");

        // The object named Directional Light carries Play_Option_Shadow, while the Light it points
        // to sits on a separate Light sibling.
        Make<Play_Option_Shadow>("Directional Light", root.transform).light = Make<Light>("Light", root.transform);

        var timeBonus = Make<Play_TimeBonusLocalize>("TimeBonus_Text", root.transform);
        timeBonus.meshR = timeBonus.gameObject.AddComponent<MeshRenderer>();
        timeBonus.TCH = Make("TimeBonus_TCH", timeBonus.transform);
        // The TCH child starts inactive.
        timeBonus.TCH.SetActive(false);

        var coinText = Make("BonusCoin_Text", root.transform);
        coinText.AddComponent<Animation>();
        // BonusCoin_Text gets an Animation component beside the script, whose Ani is a clip named
        // BonusCoin.
        coinText.AddComponent<Play_UI_BonusCoinText>().Ani = new AnimationClip("BonusCoin");

        var sns = Make<Play_UI_Sns>("Sns", root.transform);
        sns.T = Make("Sns_T", sns.transform);
        sns.F = Make("Sns_F", sns.transform);
        sns.I = Make("Sns_I", sns.transform);
        // All three children start inactive.
        foreach (var b in new[] { sns.T, sns.F, sns.I }) b.SetActive(false);

        // This coin spinner turns at 180, six times the lobby spinners' 30.
        Make<Object_Spin>("Spin_Coin", root.transform).SpinSpeed = 180f;
        Make<Obj_Warning>("Warning", root.transform);
    }
}
