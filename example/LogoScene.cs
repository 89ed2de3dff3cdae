// The Logo scene: the splash, and the objects that live through every scene.
using UnityEngine;

public static partial class Scenes
{
    static void BuildLogo()
    {
        var splashRoot = Make("Logo");
        var splash = Make<UISprite>("Splash", splashRoot.transform).gameObject;
        var health = Make<UILabel>("Health_Text", splashRoot.transform).gameObject;
        health.SetActive(false);
        var logo = splashRoot.AddComponent<Logo_SplashImg>();
        logo.Splash = splash;
        logo.Health_Text = health;

        var time = Make<Server_Time>("Server_Time");
        time.NtpServer = NtpServer;
        Object.DontDestroyOnLoad(time.gameObject);
    }
}
