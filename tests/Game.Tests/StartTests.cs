using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Theory]
    [InlineData(0, SystemLanguage.English, 1.0f, "0_Scene/0_Tutorial")]
    [InlineData(1, SystemLanguage.English, 1.0f, "0_Scene/1_Lobby")]
    [InlineData(1, SystemLanguage.ChineseSimplified, 2.0f, "0_Scene/1_Lobby")]
    public void SplashLoadsTheNextSceneOnTime(int tutorialDone, SystemLanguage language, float loadAt, string next)
    {
        PlayerPrefs.SetInt("Tutorial_Game", tutorialDone);
        Application.systemLanguage = language;
        Engine.LoadScene(Scenes.Logo);
        var health = GameObject.Find("Logo").transform.Find("Health_Text").gameObject;

        Engine.Run(loadAt - 0.05f);
        Assert.Equal(Scenes.Logo, Engine.ActiveScene);
        Assert.Equal(language == SystemLanguage.ChineseSimplified, health.activeSelf);
        Engine.Run(0.1f);
        Assert.Equal(next, Engine.ActiveScene);
    }

    [Fact]
    public void NetworkTimeComesFromTheNtpServer()
    {
        var time = new GameObject("Server_Time").AddComponent<Server_Time>();
        time.NtpServer = "127.0.0.1";
        time.GetNetworkTime();
        var logged = DateTime.Parse(Log.Last().Substring("Log: ".Length), CultureInfo.CurrentCulture);
        Assert.InRange((logged - DateTime.UtcNow).TotalSeconds, -5, 5);
    }
}
