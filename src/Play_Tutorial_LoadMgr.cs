/*
 * Hides the loading screen and starts play 1.5 seconds after each activation.
 */
using UnityEngine;

public class Play_Tutorial_LoadMgr : MonoBehaviour
{
    public GameObject Camera;
    public GameObject GameManager;
    public Play_Manager GM;
    public GameObject PC;
    public GameObject DeadLine;
    public int Loading_Percent;
    public GameObject Loading_Screen;
    public bool Debug_LogOn;
    public UILabel Debug_Log;

    public bool TutorialMode;
    public int StageCheck;
    public int PCCheck;
    public int Camera_Set1Check;
    public int Camera_Set2Check;
    public int StageMakeCheck;
    void Start()
    {
        GM = GameManager.GetComponent<Play_Manager>();
    }
    void OnEnable()
    {
        Invoke("Loading_ScreenOff", 1.5f);



    }
    private void Loading_ScreenOff()
    {
        // Fades the screen's alpha to 0 over 0.3 seconds and calls Play at once, without waiting
        // for the fade. GM, set in Start, is already assigned when this delayed call runs.
        TweenAlpha.Begin(Loading_Screen, 0.3f, 0, 0);
        GM.Play();
    }
}
