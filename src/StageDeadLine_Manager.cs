/*
 * Builds the playfield for a run. It instantiates a background stage prefab at Stage_Pos, a
 * dead-line prefab at DeadLine_Pos and usually an obstacle layout. It then sets and plays a clip
 * on the shared BGM audio source, and reparents the Enemy_Spawn object under the player tagged
 * Now_Player. Make_Stage_Setting is the public entry: it reads saved progress from ObscuredPrefs
 * and routes to the tutorial sequence, a mode-specific builder or a test layout. Sound_Source is
 * assigned only in Start, so the builders rely on Start having run first. When the saved bonus
 * counter reaches its threshold, a bonus layout replaces the normal one, resets the counter and
 * starts a one-second countdown that reports to Play_Manager at zero.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class StageDeadLine_Manager : MonoBehaviour
{
    /// <summary>
    /// Saved bonus counter loaded from the "BonusStage" key. The builders compare it with
    /// BonusStageCount, and a value at or above that threshold selects the bonus layout, after
    /// which it is written back as 0 both here and in the saved prefs.
    /// </summary>
    private int BonusStage;
    /// <summary>
    /// Background prefabs. The normal and tag builders index this with StageNum, the tutorial uses
    /// fixed indices 0 to 12 and the boss builder uses index 10, so at least 13 entries are needed.
    /// </summary>
    public GameObject[] Stage = new GameObject[0];
    /// <summary>
    /// Theme sets chosen by DeadLineNum in Make_Stage: 0 Pixel, 1 Ocean, 2 Space, 3 Chess, 4 Grand,
    /// 5 City, 6 Forest, 7 WaterFront, 8 CitySmall, 9 BrokenOcean, 10 BrokenSand, 11 BrokenCity, 12
    /// Chess2. The numbering follows the branches below, not the order of these declarations. One
    /// entry of the selected set is picked at random, so any set that can be selected must be
    /// non-empty.
    /// </summary>
    public GameObject[] Pixel_DeadLineSet = new GameObject[0];
    public GameObject[] Ocean_DeadLineSet = new GameObject[0];
    public GameObject[] Space_DeadLineSet = new GameObject[0];
    public GameObject[] Chess_DeadLineSet = new GameObject[0];
    public GameObject[] Grand_DeadLineSet = new GameObject[0];
    public GameObject[] City_DeadLineSet = new GameObject[0];
    public GameObject[] Forest_DeadLineSet = new GameObject[0];
    public GameObject[] WaterFront_DeadLineSet = new GameObject[0];
    public GameObject[] CitySmall_DeadLineSet = new GameObject[0];
    public GameObject[] BrokenSand_DeadLineSet = new GameObject[0];
    public GameObject[] BrokenOcean_DeadLineSet = new GameObject[0];
    public GameObject[] BrokenCity_DeadLineSet = new GameObject[0];
    public GameObject[] Chess2_DeadLineSet = new GameObject[0];
    /// <summary>
    /// Dead lines for the bonus layout; one is picked at random and paired with BonusStagePref in
    /// every builder's bonus branch.
    /// </summary>
    public GameObject[] BonusStage_DeadLineSet = new GameObject[0];

    public bool Debug_Mode;
    /// <summary>
    /// When set, Make_Stage_Setting ignores the game mode once the tutorial is done and spawns
    /// TEST_DeadLine, TEST_Map if TestMode_BackGroundOn is set, and a random entry of
    /// Obstacle_ModeSet0.
    /// </summary>
    public bool TEST_Mode;
    public GameObject TEST_DeadLine;
    public GameObject TEST_Map;
    public bool TestMode_BackGroundOn;
    /// <summary>
    /// Forces the loaded bonus counter to 200. The bonus layout then follows whenever
    /// BonusStageCount is 200 or lower, except in Make_Stage under GameMode 3, which never takes
    /// the bonus branch.
    /// </summary>
    public bool BonusStageTest;
    /// <summary>
    /// Threshold for the bonus layout. It is loaded from the "BonusStageCount" key, and the
    /// inspector value is used as the default when the key is absent. Example: with a threshold of
    /// 5, a saved counter of 4 builds a normal stage and a counter of 5 builds the bonus stage.
    /// </summary>
    public float BonusStageCount;
    /// <summary>
    /// Public, but Make_Stage_Setting overwrites it from the "StageNum" key, the same key as
    /// StageNum. On the loaded path the background index and the theme number are therefore always
    /// equal, and an inspector value does not survive that load.
    /// </summary>
    public int DeadLineNum;
    int StageNum;
    /// <summary>
    /// Anchors whose world positions are read at spawn time: backgrounds and obstacles go to
    /// Stage_Pos, dead lines to DeadLine_Pos.
    /// </summary>
    public GameObject Stage_Pos;
    public GameObject DeadLine_Pos;
    public UILabel BonusStageTime;
    public UILabel DebugText1;
    public UILabel DebugText2;
    public UILabel DebugText3;
    /// <summary>
    /// Tutorial progress loaded from the "tutorial" key. Values 0 to 12 select a tutorial step, and
    /// 13 or more sends Make_Stage_Setting down the normal path.
    /// </summary>
    public int tutorial_Check;
    /// <summary>
    /// AudioSource of the scene object named "BGM", assigned in Start. Every builder replaces its
    /// clip and calls Play, so the music of the last build wins.
    /// </summary>
    AudioSource Sound_Source;

    public int Debug_StageNum;
    public int Debug_DeadLineNum;
    public int Debug_BonusStageOn;

    /// <summary>
    /// Obstacle layouts. Set 0 is used by Make_Stage, the test path and Obstacle_Change_Mode0; set
    /// 1 by Tag_Make_Stage and Obstacle_Change_Mode1; set 2 only through its first entry in
    /// Boss_Make_Stage.
    /// </summary>
    public GameObject[] Obstacle_ModeSet0 = new GameObject[0];
    public GameObject[] Obstacle_ModeSet1 = new GameObject[0];
    public GameObject[] Obstacle_ModeSet2 = new GameObject[0];
    /// <summary>
    /// Indexed directly by tutorial_Check, so it needs an entry for each step from 0 to 12.
    /// </summary>
    public GameObject[] Tutorial_DeadLineSet = new GameObject[0];
    /// <summary>
    /// Indexed directly by DeadLineNum with no random pick, so each theme number from 0 to 12 maps
    /// to exactly one tag-mode dead line.
    /// </summary>
    public GameObject[] TagMode_DeadLineSet = new GameObject[0];
    public GameObject[] BossMode_DeadLineSet = new GameObject[0];

    /// <summary>
    /// Background prefab used in place of Stage[StageNum] whenever a builder takes its bonus
    /// branch.
    /// </summary>
    public GameObject BonusStagePref;

    /// <summary>
    /// Builds one tutorial step: the stage index, the dead line
    /// Tutorial_DeadLineSet[tutorial_Check] and a music clip are fixed per step. Steps 0 to 12 use
    /// Stage indices 11, 4, 1, 12, 5, 2, 6, 9, 10, 0, 8, 3, 7 in that order. No obstacle layout is
    /// spawned. The method then advances and saves progress, and hands the enemy spawner to the
    /// player.
    /// </summary>
    void Tutorial_Map()
    {
        if (tutorial_Check == 0)
        {
            GameObject obj0 = Stage[11];
            Vector3 position0 = Stage_Pos.transform.position;
            // Moves this manager to the anchor. The clone still takes the position passed to
            // Instantiate and only reuses the manager's rotation, so this move decides where the
            // manager itself ends up, not where the clone appears.
            this.transform.position = position0;
            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);

            // The dead line index is the step number itself, so step 3 uses
            // Tutorial_DeadLineSet[3] alongside Stage[12].
            GameObject obj1 = Tutorial_DeadLineSet[tutorial_Check];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
            Sound_Source.Play();
        }

        else if (tutorial_Check == 1)
        {

            GameObject obj0 = Stage[4];
            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;
            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);

            GameObject obj1 = Tutorial_DeadLineSet[tutorial_Check];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_BluesRock;
            Sound_Source.Play();
        }

        else if (tutorial_Check == 2)
        {
            GameObject obj0 = Stage[1];
            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;
            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);

            GameObject obj1 = Tutorial_DeadLineSet[tutorial_Check];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_SurfRock;
            Sound_Source.Play();
        }

        else if (tutorial_Check == 3)
        {
            GameObject obj0 = Stage[12];
            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;
            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);

            GameObject obj1 = Tutorial_DeadLineSet[tutorial_Check];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
            Sound_Source.Play();
        }

        else if (tutorial_Check == 4)
        {
            GameObject obj0 = Stage[5];
            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;
            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);

            GameObject obj1 = Tutorial_DeadLineSet[tutorial_Check];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_SurfRock;
            Sound_Source.Play();
        }

        else if (tutorial_Check == 5)
        {
            GameObject obj0 = Stage[2];
            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;
            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);

            GameObject obj1 = Tutorial_DeadLineSet[tutorial_Check];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
            Sound_Source.Play();
        }

        else if (tutorial_Check == 6)
        {
            GameObject obj0 = Stage[6];
            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;
            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);

            GameObject obj1 = Tutorial_DeadLineSet[tutorial_Check];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_BluesRock;
            Sound_Source.Play();
        }

        else if (tutorial_Check == 7)
        {
            GameObject obj0 = Stage[9];
            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;
            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);

            GameObject obj1 = Tutorial_DeadLineSet[tutorial_Check];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
            Sound_Source.Play();
        }

        else if (tutorial_Check == 8)
        {
            GameObject obj0 = Stage[10];
            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;
            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);

            GameObject obj1 = Tutorial_DeadLineSet[tutorial_Check];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_SurfRock;
            Sound_Source.Play();
        }

        else if (tutorial_Check == 9)
        {
            GameObject obj0 = Stage[0];
            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;
            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);

            GameObject obj1 = Tutorial_DeadLineSet[tutorial_Check];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
            Sound_Source.Play();
        }

        else if (tutorial_Check == 10)
        {
            GameObject obj0 = Stage[8];
            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;
            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);

            GameObject obj1 = Tutorial_DeadLineSet[tutorial_Check];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_BluesRock;
            Sound_Source.Play();
        }

        else if (tutorial_Check == 11)
        {
            GameObject obj0 = Stage[3];
            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;
            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);

            GameObject obj1 = Tutorial_DeadLineSet[tutorial_Check];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
            Sound_Source.Play();
        }

        else if (tutorial_Check == 12)
        {
            GameObject obj0 = Stage[7];
            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;
            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);

            GameObject obj1 = Tutorial_DeadLineSet[tutorial_Check];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
            Sound_Source.Play();
        }


        // Progress advances even when tutorial_Check was outside 0 to 12 and nothing was built.
        // Saving it makes the next Make_Stage_Setting build the following step. Example: step 12
        // saves 13, and from then on the normal path runs.
        tutorial_Check = tutorial_Check + 1;
        ObscuredPrefs.SetInt("tutorial", tutorial_Check);

        // GameObject.Find and FindGameObjectWithTag only return active objects. If either the
        // spawner or the player is missing, the next line throws a NullReferenceException.
        GameObject EnemySpawn = GameObject.Find("Enemy_Spawn");
        GameObject Player = GameObject.FindGameObjectWithTag("Now_Player");
        // Parenting makes the spawner follow the player, and the next line snaps it onto the
        // player's current position. PC_Ctrl's singleton then keeps the reference for its own use.
        EnemySpawn.transform.parent = Player.transform;
        EnemySpawn.transform.position = Player.transform.position;
        PC_Ctrl.pc_ctrl.Enemy_Spawn = EnemySpawn;
    }

    /// <summary>
    /// Public entry that decides what to build. It reads the game mode from Data_Singleton and the
    /// saved progress, then calls exactly one builder or the test path. It relies on Start having
    /// assigned Sound_Source.
    /// </summary>
    public void Make_Stage_Setting()
    {
        // GetInt yields 0 when the key is absent, so a fresh save starts the tutorial at step 0.
        tutorial_Check = ObscuredPrefs.GetInt("tutorial");
        int _GameMode = Data_Singleton.instance.GameMode;
        
        // Challenge mode (3) skips the tutorial even when it is unfinished. Every other mode
        // repeats tutorial steps until 13 have been saved.
        if (tutorial_Check < 13 && _GameMode != 3)
        {
            this.Tutorial_Map();
        }
        else
        {
            // The counters are reloaded on every call, so changes saved elsewhere between runs
            // take effect here.
            BonusStage = ObscuredPrefs.GetInt("BonusStage");
            // The second argument is the default, so a missing key keeps the threshold set in the
            // inspector.
            BonusStageCount = ObscuredPrefs.GetFloat("BonusStageCount", BonusStageCount);
            StageNum = ObscuredPrefs.GetInt("StageNum");
            // Both StageNum and DeadLineNum come from the same key, which keeps the background and
            // theme indices in step.
            DeadLineNum = ObscuredPrefs.GetInt("StageNum");

            if (BonusStageTest)
            {
                // Applied after loading so that it overrides the saved counter for this build
                // only; the saved key is not changed here.
                BonusStage = 200;
            }

            // Any GameMode other than 0 to 5 builds nothing here, and the enemy spawner is
            // not reattached in that case.
            if (TEST_Mode == false)
            {
                if (_GameMode == 3)
                {
                    // Challenge_Make_Stage may fall back to Make_Stage, where GameMode 3 bypasses
                    // the bonus check.
                    Challenge_Make_Stage();
                }
                else if (_GameMode == 0)
                {
                    Make_Stage();
                }
                else if (_GameMode == 1)
                {
                    Tag_Make_Stage();
                }
                else if (_GameMode == 2)
                {
                    Boss_Make_Stage();
                }
                else if (_GameMode == 4)
                {
                    Make_Stage();
                }
                else if (_GameMode == 5)
                {
                    Make_Stage();
                }
            }
            else
            {
                // Test path. The background is optional, but the dead line, music and obstacle are
                // always spawned.
                if (TestMode_BackGroundOn == true)
                {
                    GameObject obj2 = TEST_Map;
                    Vector3 position2 = Stage_Pos.transform.position;
                    this.transform.position = position2;

                    GameObject Stage0 = Instantiate(obj2, position2, transform.rotation);
                }

                GameObject obj3 = TEST_DeadLine;
                Vector3 position3 = DeadLine_Pos.transform.position;
                this.transform.position = position3;
                GameObject DeadLine0 = Instantiate(obj3, position3, transform.rotation);

                // The spawner is reparented and moved here, but unlike the other builders
                // PC_Ctrl.pc_ctrl.Enemy_Spawn is not assigned on this path.
                GameObject EnemySpawn = GameObject.Find("Enemy_Spawn");
                GameObject Player = GameObject.FindGameObjectWithTag("Now_Player");
                EnemySpawn.transform.parent = Player.transform;
                EnemySpawn.transform.position = Player.transform.position;

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_Pixel;
                Sound_Source.Play();

                // Random.Range with int arguments excludes the upper bound. For a set of 3 this
                // gives 0, 1 or 2, and an empty set gives 0, which is out of range and throws.
                int Num0 = Random.Range(0, Obstacle_ModeSet0.Length);
                GameObject obj0 = Obstacle_ModeSet0[Num0];

                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject DeadLine = Instantiate(obj0, position0, transform.rotation);
            }
        }
    }
    /// <summary>
    /// Caches the music source once. Every builder and Tutorial_Map depend on it, so they must run
    /// after this Start.
    /// </summary>
    void Start()
    {
        // ======== 배경음 객체 변수 초기화 ======
        GameObject BGM_Obj = GameObject.Find("BGM");
        // Requires an active object named "BGM" with an AudioSource at Start. Otherwise Find or
        // GetComponent leaves nothing usable and the later clip assignment throws.
        Sound_Source = BGM_Obj.GetComponent<AudioSource>();
        // ======= 배경음 객체 변수 초기화 끝 ==========
    }

    /// <summary>
    /// Standard builder used by modes 0, 4 and 5, and by the challenge fallback. It takes the bonus
    /// branch when the counter has reached the threshold, except under GameMode 3. Otherwise it
    /// builds Stage[StageNum], a random dead line of the theme set chosen by DeadLineNum, that
    /// theme's music and a random layout from Obstacle_ModeSet0.
    /// </summary>
    void Make_Stage()
    {
        if (Debug_Mode == true)
        {
            DebugText1.text = "StageNum" + StageNum;
        }

        // The GameMode 3 test means a challenge that reaches this method always gets a normal
        // layout, whatever the saved bonus counter is.
        if (BonusStage < BonusStageCount || Data_Singleton.instance.GameMode == 3)
        {
            int Num0 = Random.Range(0, Stage.Length);

            // A DeadLineNum outside 0 to 12 matches no branch. No background, dead line or music
            // change happens, but the obstacle layout and spawner handover below still run.
            if (DeadLineNum == 0)
            {
                // The pick is random within the Pixel set. Example: with 4 entries Num1 is 0 to 3,
                // and an empty set throws at the index below.
                int Num1 = Random.Range(0, Pixel_DeadLineSet.Length);
                if (Debug_Mode == true)
                {
                    DebugText2.text = "DeadLineNum" + Num1;
                }

                // StageNum equals DeadLineNum here because both were loaded from the same key, so
                // theme 0 pairs with Stage[0]. Stage must hold an entry at that index.
                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = Pixel_DeadLineSet[Num1];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                // Both clones use the manager's rotation, which is unchanged by the position moves
                // above.
                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
                Sound_Source.Play();
            }

            else if (DeadLineNum == 1)
            {
                // Each theme branch repeats the same pattern with its own set and clip. Only the
                // set, the clip and the debug label differ.
                int Num1 = Random.Range(0, Ocean_DeadLineSet.Length);

                if (Debug_Mode == true)
                {
                    DebugText2.text = "DeadLineNum" + Num1;
                }

                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = Ocean_DeadLineSet[Num1];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_Ocean;
                Sound_Source.Play();
            }

            else if (DeadLineNum == 2)
            {
                int Num1 = Random.Range(0, Space_DeadLineSet.Length);

                if (Debug_Mode == true)
                {
                    DebugText2.text = "DeadLineNum" + Num1;
                }

                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = Space_DeadLineSet[Num1];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
                Sound_Source.Play();
            }

            else if (DeadLineNum == 3)
            {
                int Num1 = Random.Range(0, Chess_DeadLineSet.Length);

                if (Debug_Mode == true)
                {
                    DebugText2.text = "DeadLineNum" + Num1;
                }

                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = Chess_DeadLineSet[Num1];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_Chess;
                Sound_Source.Play();
            }

            else if (DeadLineNum == 4)
            {
                int Num1 = Random.Range(0, Grand_DeadLineSet.Length);

                if (Debug_Mode == true)
                {
                    DebugText2.text = "DeadLineNum" + Num1;
                }

                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = Grand_DeadLineSet[Num1];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_GrandCanyon;
                Sound_Source.Play();
            }

            else if (DeadLineNum == 5)
            {
                int Num1 = Random.Range(0, City_DeadLineSet.Length);

                if (Debug_Mode == true)
                {
                    DebugText2.text = "DeadLineNum" + Num1;
                }

                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = City_DeadLineSet[Num1];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_City;
                Sound_Source.Play();
            }
            else if (DeadLineNum == 6)
            {
                int Num1 = Random.Range(0, Forest_DeadLineSet.Length);

                if (Debug_Mode == true)
                {
                    DebugText2.text = "DeadLineNum" + Num1;
                }

                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = Forest_DeadLineSet[Num1];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_Forest;
                Sound_Source.Play();
            }
            else if (DeadLineNum == 7)
            {
                int Num1 = Random.Range(0, WaterFront_DeadLineSet.Length);

                if (Debug_Mode == true)
                {
                    DebugText2.text = "DeadLineNum" + Num1;
                }

                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = WaterFront_DeadLineSet[Num1];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
                Sound_Source.Play();
            }
            else if (DeadLineNum == 8)
            {
                int Num1 = Random.Range(0, CitySmall_DeadLineSet.Length);

                if (Debug_Mode == true)
                {
                    DebugText2.text = "DeadLineNum" + Num1;
                }

                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = CitySmall_DeadLineSet[Num1];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_City;
                Sound_Source.Play();
            }
            else if (DeadLineNum == 9)
            {
                // Theme 9 draws from BrokenOcean and plays the City clip; theme 10 below draws
                // from BrokenSand.
                int Num1 = Random.Range(0, BrokenOcean_DeadLineSet.Length);

                if (Debug_Mode == true)
                {
                    DebugText2.text = "DeadLineNum" + Num1;
                }

                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = BrokenOcean_DeadLineSet[Num1];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_City;
                Sound_Source.Play();
            }

            else if (DeadLineNum == 10)
            {
                int Num1 = Random.Range(0, BrokenSand_DeadLineSet.Length);

                if (Debug_Mode == true)
                {
                    DebugText2.text = "DeadLineNum" + Num1;
                }

                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = BrokenSand_DeadLineSet[Num1];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
                Sound_Source.Play();
            }

            else if (DeadLineNum == 11)
            {
                int Num1 = Random.Range(0, BrokenCity_DeadLineSet.Length);

                if (Debug_Mode == true)
                {
                    DebugText2.text = "DeadLineNum" + Num1;
                }

                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = BrokenCity_DeadLineSet[Num1];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_City;
                Sound_Source.Play();
            }

            else if (DeadLineNum == 12)
            {
                int Num1 = Random.Range(0, Chess2_DeadLineSet.Length);

                if (Debug_Mode == true)
                {
                    DebugText2.text = "DeadLineNum" + Num1;
                }

                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = Chess2_DeadLineSet[Num1];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
                Sound_Source.Play();
            }

            // The obstacle layout is spawned for every DeadLineNum, including values that matched
            // no branch, and always at Stage_Pos.
            int Num2 = Random.Range(0, Obstacle_ModeSet0.Length);
            GameObject obj2 = Obstacle_ModeSet0[Num2];

            Vector3 position2 = Stage_Pos.transform.position;
            this.transform.position = position2;

            GameObject DeadLine = Instantiate(obj2, position2, transform.rotation);
        }
        else
        {
            if (Debug_Mode == true)
            {
                DebugText3.text = "Debug_BonusStageOn";
            }

            // Bonus layout: BonusStagePref replaces Stage[StageNum], and the dead line comes from
            // the bonus set regardless of DeadLineNum.
            int Num0 = Random.Range(0, BonusStage_DeadLineSet.Length);

            GameObject obj0 = BonusStagePref;
            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;

            GameObject obj1 = BonusStage_DeadLineSet[Num0];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;

            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            // Resetting both the saved key and the field means the next Make_Stage_Setting loads 0
            // and builds a normal stage, unless BonusStageTest forces 200 again.
            ObscuredPrefs.SetInt("BonusStage", 0);
            BonusStage = 0;

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_BonusStage;
            Sound_Source.Play();

            BonusStageTime.gameObject.SetActive(true);
            // A delay of 0 makes the first tick run at once, so the label first shows
            // BonusStageTimeCount minus 1. Ticks then repeat every second until cancelled in
            // BonusStageTimeCountDown.
            InvokeRepeating("BonusStageTimeCountDown", 0.0f, 1.0f);
            // The Play_Manager is found on the object named "GameManager" here, while the
            // countdown uses the one on the GM field.
            GameObject.Find("GameManager").GetComponent<Play_Manager>().BonusStageMode();
        }
        // The handover runs after both the normal and the bonus branch, so every Make_Stage call
        // leaves the spawner attached to the current player.
        GameObject EnemySpawn = GameObject.Find("Enemy_Spawn");
        GameObject Player = GameObject.FindGameObjectWithTag("Now_Player");
        EnemySpawn.transform.parent = Player.transform;
        EnemySpawn.transform.position = Player.transform.position;
        PC_Ctrl.pc_ctrl.Enemy_Spawn = EnemySpawn;
    }

    /// <summary>
    /// Tag-mode builder for GameMode 1. It follows Make_Stage, with three differences: the dead
    /// line is TagMode_DeadLineSet[DeadLineNum] instead of a random pick, there is no GameMode 3
    /// bypass of the bonus check, and the obstacle layout comes from Obstacle_ModeSet1.
    /// </summary>
    void Tag_Make_Stage()
    {
        if (BonusStage < BonusStageCount)
        {

            // As in Make_Stage, a DeadLineNum outside 0 to 12 spawns no background or dead line,
            // yet the obstacle and the spawner handover still follow.
            if (DeadLineNum == 0)
            {
                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                // Fixed index: theme 0 always gets the first tag-mode dead line, so the array
                // order must match the theme numbering.
                GameObject obj1 = TagMode_DeadLineSet[0];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
                Sound_Source.Play();
            }

            else if (DeadLineNum == 1)
            {
                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = TagMode_DeadLineSet[1];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_Ocean;
                Sound_Source.Play();
            }

            else if (DeadLineNum == 2)
            {
                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = TagMode_DeadLineSet[2];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
                Sound_Source.Play();
            }

            else if (DeadLineNum == 3)
            {
                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = TagMode_DeadLineSet[3];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_Chess;
                Sound_Source.Play();
            }

            else if (DeadLineNum == 4)
            {
                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = TagMode_DeadLineSet[4];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_GrandCanyon;
                Sound_Source.Play();
            }

            else if (DeadLineNum == 5)
            {
                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = TagMode_DeadLineSet[5];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_City;
                Sound_Source.Play();
            }
            else if (DeadLineNum == 6)
            {
                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = TagMode_DeadLineSet[6];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_Forest;
                Sound_Source.Play();
            }
            else if (DeadLineNum == 7)
            {
                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = TagMode_DeadLineSet[7];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
                Sound_Source.Play();
            }
            else if (DeadLineNum == 8)
            {
                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = TagMode_DeadLineSet[8];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_City;
                Sound_Source.Play();
            }
            else if (DeadLineNum == 9)
            {
                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = TagMode_DeadLineSet[9];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_City;
                Sound_Source.Play();
            }

            else if (DeadLineNum == 10)
            {
                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = TagMode_DeadLineSet[10];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
                Sound_Source.Play();
            }

            else if (DeadLineNum == 11)
            {
                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = TagMode_DeadLineSet[11];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_City;
                Sound_Source.Play();
            }

            else if (DeadLineNum == 12)
            {
                GameObject obj0 = Stage[StageNum];
                Vector3 position0 = Stage_Pos.transform.position;
                this.transform.position = position0;

                GameObject obj1 = TagMode_DeadLineSet[12];
                Vector3 position1 = DeadLine_Pos.transform.position;
                this.transform.position = position1;

                GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
                GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

                // 배경음 넣기
                Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
                Sound_Source.Play();
            }

            // Tag mode draws its obstacle from set 1 at Stage_Pos; Obstacle_Change_Mode1 draws
            // from the same set.
            int Num2 = Random.Range(0, Obstacle_ModeSet1.Length);
            GameObject obj2 = Obstacle_ModeSet1[Num2];

            Vector3 position2 = Stage_Pos.transform.position;
            this.transform.position = position2;

            GameObject DeadLine = Instantiate(obj2, position2, transform.rotation);
        }
        else
        {
            if (Debug_Mode == true)
            {
                DebugText3.text = "Debug_BonusStageOn";
            }

            // This bonus branch is the same as in Make_Stage: it resets the counter, starts the
            // countdown and switches Play_Manager into bonus mode.
            int Num0 = Random.Range(0, BonusStage_DeadLineSet.Length);

            GameObject obj0 = BonusStagePref;
            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;

            GameObject obj1 = BonusStage_DeadLineSet[Num0];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;

            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            ObscuredPrefs.SetInt("BonusStage", 0);
            BonusStage = 0;

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_BonusStage;
            Sound_Source.Play();

            BonusStageTime.gameObject.SetActive(true);
            InvokeRepeating("BonusStageTimeCountDown", 0.0f, 1.0f);
            GameObject.Find("GameManager").GetComponent<Play_Manager>().BonusStageMode();
        }
        // Spawner handover after either branch, as in Make_Stage.
        GameObject EnemySpawn = GameObject.Find("Enemy_Spawn");
        GameObject Player = GameObject.FindGameObjectWithTag("Now_Player");
        EnemySpawn.transform.parent = Player.transform;
        EnemySpawn.transform.position = Player.transform.position;
        PC_Ctrl.pc_ctrl.Enemy_Spawn = EnemySpawn;
    }

    /// <summary>
    /// Boss builder for GameMode 2. It ignores StageNum and DeadLineNum and always uses Stage[10],
    /// the first boss dead line, the FastTaker clip and the first obstacle of set 2. The bonus
    /// check still applies.
    /// </summary>
    void Boss_Make_Stage()
    {
        
        // No GameMode bypass here, so a saved counter at the threshold replaces the boss layout
        // with the bonus layout.
        if (BonusStage < BonusStageCount)
        {
            GameObject obj0 = Stage[10];
            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;

            GameObject obj1 = BossMode_DeadLineSet[0];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;

            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_FastTaker;
            Sound_Source.Play();



            // Only the first entry of set 2 is used; other entries are never spawned by this
            // method.
            GameObject obj2 = Obstacle_ModeSet2[0];

            Vector3 position2 = Stage_Pos.transform.position;
            this.transform.position = position2;

            GameObject DeadLine = Instantiate(obj2, position2, transform.rotation);
        }
        else
        {
            if (Debug_Mode == true)
            {
                DebugText3.text = "Debug_BonusStageOn";
            }
            // Same bonus branch as the other builders, including the counter reset and the
            // countdown start.
            int Num0 = Random.Range(0, BonusStage_DeadLineSet.Length);

            GameObject obj0 = BonusStagePref;
            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;

            GameObject obj1 = BonusStage_DeadLineSet[Num0];
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;

            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            ObscuredPrefs.SetInt("BonusStage", 0);
            BonusStage = 0;

            // 배경음 넣기
            Sound_Source.clip = Sound_Manager.instance.BGM_BonusStage;
            Sound_Source.Play();

            BonusStageTime.gameObject.SetActive(true);
            InvokeRepeating("BonusStageTimeCountDown", 0.0f, 1.0f);
            GameObject.Find("GameManager").GetComponent<Play_Manager>().BonusStageMode();
        }
        GameObject EnemySpawn = GameObject.Find("Enemy_Spawn");
        GameObject Player = GameObject.FindGameObjectWithTag("Now_Player");
        EnemySpawn.transform.parent = Player.transform;
        EnemySpawn.transform.position = Player.transform.position;
        PC_Ctrl.pc_ctrl.Enemy_Spawn = EnemySpawn;
    }

    /// <summary>
    /// Seconds left in the bonus countdown, decremented once per tick and shown on BonusStageTime.
    /// It is not reset in this class, so it must be set to a positive value before a bonus layout
    /// starts; a start at 0 or below steps past 0 and never reaches the timeout branch.
    /// </summary>
    public int BonusStageTimeCount;
    /// <summary>
    /// Object whose Play_Manager the countdown reads for its mode and notifies on timeout.
    /// </summary>
    public GameObject GM;

    /// <summary>
    /// Repeating tick started by a bonus branch. Each call decrements the counter and updates the
    /// label. At exactly 0 it ends the run in mode 0, or notifies Play_Manager otherwise, and stops
    /// repeating. Example: a start of 30 with ticks at 0, 1, 2 … seconds reaches 0 on the thirtieth
    /// tick, 29 seconds after the start.
    /// </summary>
    void BonusStageTimeCountDown()
    {
        Play_Manager gm = GM.GetComponent<Play_Manager>();
        BonusStageTimeCount -= 1;
        BonusStageTime.text = BonusStageTimeCount.ToString();

        if (BonusStageTimeCount == 0)
        {
            // This is Play_Manager's own GameMode field, read on the GM object, not the
            // Data_Singleton value used by Make_Stage_Setting.
            if (gm.GameMode == 0)
            {
                PC_Ctrl.pc_ctrl.GameOver();
            }
            else
            {
                gm.BonusStage_Tag_Timeover();
            }
            // Cancelling after the timeout call keeps the count from going below 0 on later ticks.
            CancelInvoke("BonusStageTimeCountDown");
        }

        // When the player object is inactive, the countdown stops and its label is hidden, even
        // before reaching 0. Both this and the timeout cancel can run on the same tick; a second
        // CancelInvoke has no further effect.
        if (PC_Ctrl.PC_Transfrom.gameObject.activeSelf == false)
        {
            CancelInvoke("BonusStageTimeCountDown");
            BonusStageTime.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Spawns one more random layout from set 0 at Stage_Pos. Earlier layouts are not removed here,
    /// so repeated calls add to the scene; an empty set throws.
    /// </summary>
    public void Obstacle_Change_Mode0()
    {
        int Num0 = Random.Range(0, Obstacle_ModeSet0.Length);
        GameObject obj0 = Obstacle_ModeSet0[Num0];

        Vector3 position0 = Stage_Pos.transform.position;
        this.transform.position = position0;

        GameObject DeadLine = Instantiate(obj0, position0, transform.rotation);
    }

    /// <summary>
    /// Like Obstacle_Change_Mode0, but it draws from set 1 and then moves the clone to the world
    /// origin.
    /// </summary>
    public void Obstacle_Change_Mode1()
    {
        int Num0 = Random.Range(0, Obstacle_ModeSet1.Length);
        GameObject obj0 = Obstacle_ModeSet1[Num0];

        Vector3 position0 = Stage_Pos.transform.position;
        this.transform.position = position0;

        GameObject DeadLine = Instantiate(obj0, position0, transform.rotation);
        // This overrides the Stage_Pos position passed to Instantiate, so set 1 layouts always end
        // up at the origin.
        DeadLine.transform.position = new Vector3(0, 0, 0);
    }
    /// <summary>
    /// Challenge builder for GameMode 3. It falls back to Make_Stage when no challenge dead line is
    /// set or when the challenge type is StageClear; there GameMode 3 guarantees a normal,
    /// non-bonus layout. Otherwise it builds from Data_Singleton's challenge prefabs and clip.
    /// </summary>
    void Challenge_Make_Stage()
    {
        if (Data_Singleton.instance.ChallengeDeadLine_Pref == null)
        {
            Make_Stage();
        }
        else if (Data_Singleton.instance.CT == Data_Singleton.Challenge_Type.StageClear)
        {
            // StageClear challenges play on the regular saved stage and theme, with the normal
            // obstacle layout from set 0.
            Make_Stage();
        }
        else
        {
            // ChallengeStage_Pref is spawned at Stage_Pos and ChallengeDeadLine_Pref at
            // DeadLine_Pos. Both are spawned without a null check, so ChallengeStage_Pref must be
            // set whenever ChallengeDeadLine_Pref is.
            GameObject obj0 = Data_Singleton.instance.ChallengeStage_Pref;

            Vector3 position0 = Stage_Pos.transform.position;
            this.transform.position = position0;

            GameObject obj1 = Data_Singleton.instance.ChallengeDeadLine_Pref;
            Vector3 position1 = DeadLine_Pos.transform.position;
            this.transform.position = position1;

            GameObject Stage0 = Instantiate(obj0, position0, transform.rotation);
            GameObject DeadLine0 = Instantiate(obj1, position1, transform.rotation);

            // 배경음 넣기
            Sound_Source.clip = Data_Singleton.instance.ChallengeSound;
            // The clip comes from Data_Singleton rather than Sound_Manager, so each challenge
            // supplies its own music.
            Sound_Source.Play();

            // This branch spawns no obstacle layout, and the spawner handover is done here because
            // Make_Stage is not called on this path.
            GameObject EnemySpawn = GameObject.Find("Enemy_Spawn");
            GameObject Player = GameObject.FindGameObjectWithTag("Now_Player");
            EnemySpawn.transform.parent = Player.transform;
            EnemySpawn.transform.position = Player.transform.position;
            PC_Ctrl.pc_ctrl.Enemy_Spawn = EnemySpawn;
        }
    }
}
