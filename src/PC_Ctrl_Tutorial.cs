using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The first-run tutorial's craft: the play scene's craft (PC_Ctrl sets PC_Transfrom and pc_ctrl in
/// its Awake). The support-unit button is the tutorial's last step: once it is pushed the tutorial
/// is done, later starts go from the splash to the lobby, and the lobby loads after the called unit
/// has come in.
/// </summary>
public class PC_Ctrl_Tutorial : PC_Ctrl
{
    public static new PC_Ctrl_Tutorial pc_ctrl { get { return (PC_Ctrl_Tutorial)PC_Ctrl.pc_ctrl; } }

    public void Tutorial_5_2BoomButtonPushed()
    {
        PlayerPrefs.SetInt("Tutorial_Game", 1);
        Invoke("Tutorial_End", 2f);
    }

    void Tutorial_End()
    {
        SceneManager.LoadScene("0_Scene/1_Lobby");
    }
}
