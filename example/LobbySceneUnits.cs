// The Lobby scene's unit list, scrolls, message buttons, gold-plus effect and daily quest board.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>Units in the list (as Game_Manager counts them) and the gap between two entries.</summary>
    const int ListUnits = 114;
    const float ListGap = 2f;

    static partial void LobbyUnitsAndQuests()
    {
        // Unit list, in Game_Manager's Gacha_List window: a mouse drag moves "Gacha_List_Scroll", the
        // list and its camera trail it; the entry over "Check_Box_SizeCheck" pops forward; each entry
        // shows its locked or unlocked look.
        var listWindow = GameObject.Find("GameManager").GetComponent<Game_Manager>().Gacha_List.transform;
        var scroll = Make<Lobby_UI_Scroll>("Gacha_List_Scroll", listWindow);
        scroll.X_Point = (ListUnits - 1) * ListGap;
        var list = Make<Lobby_UI_Gacha_List_Scroll>("Gacha_List_View", listWindow);
        Make<Lobby_UI_Scroll_Dummy>("Gacha_List_Camera", listWindow).Target = scroll.gameObject;
        var check = Make<BoxCollider>("Check_Box_SizeCheck", listWindow);
        check.isTrigger = true;
        check.gameObject.AddComponent<Rigidbody>().isKinematic = true;
        var sizeUp = Make("Gacha_SizeUp", listWindow);
        sizeUp.transform.position = new Vector3(0, 1, -2);
        var looks = new[] { new Material { name = "Gacha_Locked" }, new Material { name = "Gacha_Unlocked" } };
        for (int n = 1; n <= ListUnits; n++)
        {
            var slot = Make<Lobby_UI_Gacha_Size>("Gacha_Slot" + n, list.transform);
            slot.transform.localPosition = new Vector3(-(n - 1) * ListGap, 0, 0);
            slot.gameObject.AddComponent<BoxCollider>();
            slot.PosBase = slot.transform;
            slot.PosSizeUp = sizeUp.transform;
            slot.Speed = 5;
            var entry = Make<MeshRenderer>("Gacha_" + n, slot.transform).gameObject.AddComponent<Lobby_UI_Cacha_List_Setting>();
            entry.This_GachaNum = n.ToString();
            entry.material = looks;
            slot.Gacha = entry.gameObject;
        }

        // The marker over the column of the selected unit's group.
        var group = Make<Lobby_UI_NowGachaGroup>("Gacha_Group", listWindow);
        group.Now_GachaGroup = Make("Now_GachaGroup", group.transform);
        var columns = new Transform[5];
        for (int i = 0; i < 5; i++)
        {
            columns[i] = Make("Group" + (i + 1), group.transform).transform;
            columns[i].localPosition = new Vector3((i - 2) * 3, 0, 0);
        }
        group.Group1 = columns[0];
        group.Group2 = columns[1];
        group.Group3 = columns[2];
        group.Group4 = columns[3];
        group.Group5 = columns[4];

        // The buy button of the selected unit, pointed at the shop when it starts.
        var buy = Make<UIButtonMessage>("Gacha_Buy", listWindow);
        buy.functionName = "Gacha_Buy";
        buy.gameObject.AddComponent<Lobby_Button_Target>();

        // The lobby background: two pieces that leapfrog along +z.
        Make("BG");
        var bg = Make<Lobby_BG_Scroll>("BG_Scroll");
        bg.Speed = 2;
        bg.BG = Make("BG_1", bg.transform);
        bg.BG2 = Make("BG_2", bg.transform);
        bg.BG2.transform.localPosition = new Vector3(0, 0, -20);
        bg.Scroll_Pos1 = Make("Scroll_Pos1", bg.transform);
        bg.Scroll_Pos1.transform.localPosition = new Vector3(0, 0, 20);
        bg.Scroll_Pos2 = Make("Scroll_Pos2", bg.transform);
        bg.Scroll_Pos2.transform.localPosition = new Vector3(0, 0, -20);

        // Gold-plus effect: pooled coins from 15 spawn points fly to the purse and hide.
        Make("UIGoldPlusTarget").transform.position = new Vector3(-3, 5, 0);
        var coin = Engine.Prefab("GoldPlus_Coin").AddComponent<Lobby_UI_GoldPlusMove>();
        coin.Speed = 5;
        coin.HideTime = 1;
        var goldPlus = Make<GoldObjectPool>("GoldPlus");
        goldPlus.pooledObject = coin.gameObject;
        goldPlus.pooledAmount = 15;
        var effect = goldPlus.gameObject.AddComponent<Lobby_UI_GoldPlus>();
        effect.GoldAmount = 10;
        effect.GoldMakeSpeed = 0.5f;
        effect.parent = goldPlus.gameObject;
        for (int i = 0; i < effect.Gold_Array.Length; i++)
        {
            effect.Gold_Array[i] = Make("Gold_Point" + i, goldPlus.transform);
            effect.Gold_Array[i].transform.localPosition = new Vector3(i % 5 - 2, i / 5 - 1, 0);
        }

        // Daily quests: the board opens from a 3D button and closes from its own button; three
        // completed quests pay QuestReward gold, then NewQuest shows the countdown to the next ones.
        var quest = Make<Lobby_UI_Quest>("Quest");
        quest.QuestReward = 300;
        quest.QuestWindow = Window("Quest_Window", quest.transform);
        var window = quest.QuestWindow.transform;
        quest.NewQuest = Window("NewQuest", window);
        quest.QuestNextTime = Make<UILabel>("QuestNextTime", quest.NewQuest.transform);
        quest.QuestTimePrgUI = Make<UILabel>("QuestTimePrg", window);
        quest.QuestCoinPrgUI = Make<UILabel>("QuestCoinPrg", window);
        quest.QuestEnemyPrgUI = Make<UILabel>("QuestEnemyPrg", window);
        quest.QuestItemPrgUI = Make<UILabel>("QuestItemPrg", window);
        quest.QuestBossPrgUI = Make<UILabel>("QuestBossPrg", window);
        quest.QuestBulletPrgUI = Make<UILabel>("QuestBulletPrg", window);
        quest.QuestB1 = Make("QuestB1", window);
        quest.QuestB2 = Make("QuestB2", window);
        quest.QuestB3 = Make("QuestB3", window);
        quest.QuestB4 = Make("QuestB4", window);
        quest.QuestB5 = Make("QuestB5", window);
        quest.QuestB6 = Make("QuestB6", window);
        quest.QuestCoinBoardOn = Window("QuestCoinBoardOn", quest.QuestB1.transform);
        quest.QuestTimeBoardOn = Window("QuestTimeBoardOn", quest.QuestB2.transform);
        quest.QuestEnemyBoardOn = Window("QuestEnemyBoardOn", quest.QuestB3.transform);
        quest.QuestItemBoardOn = Window("QuestItemBoardOn", quest.QuestB4.transform);
        quest.QuestBulletBoardOn = Window("QuestBulletBoardOn", quest.QuestB5.transform);
        quest.QuestBossBoardOn = Window("QuestBossBoardOn", quest.QuestB6.transform);
        quest.Quest1_Position = Make("Quest1_Position", window);
        quest.Quest2_Position = Make("Quest2_Position", window);
        quest.Quest3_Position = Make("Quest3_Position", window);
        quest.Quest2_Position.transform.localPosition = new Vector3(0, -1, 0);
        quest.Quest3_Position.transform.localPosition = new Vector3(0, -2, 0);
        quest.QuestStar1 = Window("QuestStar1", window);
        quest.QuestStar2 = Window("QuestStar2", window);
        quest.QuestStar3 = Window("QuestStar3", window);
        Button("Quest_Close", quest.QuestWindow, "QuestBoardOff").target = quest.gameObject;
        var open = Make<ButtonMassage>("Quest_Button");
        open.gameObject.AddComponent<BoxCollider>();
        open.target = quest.gameObject;
        open.functionName = "QuestBoard";
    }
}
