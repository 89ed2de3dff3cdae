// The Logo scene: the splash, and the objects that live through every scene.
using UnityEngine;

public static partial class Scenes
{
    static void BuildLogo()
    {
        var splashRoot = Make("Logo");
        var splash = Make<UISprite>("Splash", splashRoot.transform).gameObject;
        var health = Make<UILabel>("Health_Text", splashRoot.transform).gameObject;
        // The health text starts inactive; Logo_SplashImg on the root gets both the splash and the
        // label through the two fields set next.
        health.SetActive(false);
        var logo = splashRoot.AddComponent<Logo_SplashImg>();
        logo.Splash = splash;
        logo.Health_Text = health;

        // Server_Time, Data_Singleton and Sound_Manager go through DontDestroyOnLoad, so they
        // outlive later scene loads, while the Logo root and its children do not.
        var time = Make<Server_Time>("Server_Time");
        time.NtpServer = NtpServer;
        Object.DontDestroyOnLoad(time.gameObject);

        Object.DontDestroyOnLoad(Make<Data_Singleton>("Data_Singleton").gameObject);

        var sound = Make<Sound_Manager>("Sound_Manager");
        sound.Sound_Source = sound.gameObject.AddComponent<AudioSource>();
        // Each public AudioClip field of Sound_Manager gets a clip named after that field, so none
        // of them is left null.
        foreach (var clip in typeof(Sound_Manager).GetFields())
            if (clip.FieldType == typeof(AudioClip)) clip.SetValue(sound, new AudioClip(clip.Name));
        Object.DontDestroyOnLoad(sound.gameObject);

        // Lobby_TimeCheck keeps itself across scenes (its Awake); the values are its inspector ones.
        var timer = Make<Lobby_TimeCheck>("TimeChecker", null, "TimeChecker");
        timer.Dont_Destory_This = timer.gameObject;
        timer.Play_HeartLimit = 5;
        timer.Play_HeartTimeCountLimit = 180;
        timer.FreeGold_Time_Reset = 360;
        timer.GiftADS_Time_Reset = 180;
    }
}
