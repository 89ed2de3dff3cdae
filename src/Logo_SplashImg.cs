/*
 * Picks the first scene after the splash: the lobby once Tutorial_Game is 1, otherwise the
 * tutorial, which a missing key also selects. On a Simplified Chinese system the Health text
 * appears at 1 s, the splash fades at 1.8 s and the scene loads at 2 s. Other systems load at 1 s.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Logo_SplashImg : MonoBehaviour
{
    public UISprite Alvara;
    public UISprite EvdaLix;
    public GameObject Splash;
    public GameObject Health_Text;
    private void Awake()
    {
    }

    private void Start()
    {
        var Tutorial_Game = PlayerPrefs.GetInt("Tutorial_Game");

        if (Tutorial_Game == 1)
        {
            var lang = Application.systemLanguage.ToString();
            if (lang == "ChineseSimplified")
            {
                Invoke("Health", 1);
                Invoke("Lobby", 2);
            }
            else
                Invoke("Lobby", 1);
                

        }
        else
        {
            var lang = Application.systemLanguage.ToString();
            if (lang == "ChineseSimplified")
            {
                Invoke("Health", 1);
                Invoke("Tutorial_Play", 2);
            }
            else
                Invoke("Tutorial_Play", 1);
        }
    }

    private void Health()
    {
        Health_Text.SetActive(true);
        Invoke("Health_Off",0.8f);
    }


    private void Health_Off()
    {
        // Fades Splash to alpha 0 over 0.1 s, shortly before the scene load at 2 s.
        TweenAlpha.Begin(Splash, 0.1f, 0f, 0f);
    }

    private void Logo()
    {
        TweenAlpha.Begin(Splash, 0.1f, 0f, 0f);
    }

    //튜토리얼 맵으로 씬 이동
    private void Tutorial_Play()
    {
        SceneManager.LoadScene("0_Scene/0_Tutorial");

    }

    //로비로 씬 이동
    private void Lobby()
    {
        SceneManager.LoadScene("0_Scene/1_Lobby");

    }
}
