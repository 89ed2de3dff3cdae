/*
 * Checks the purely visual behaviour of the Lobby and Play scenes. Each test loads a scene,
 * advances simulated time with Engine.Run or Engine.Frame, and reads back transforms, textures and
 * active flags. Inputs such as saved prefs, the system language or a drag message are set before
 * the point where they are meant to take effect.
 */
using UnityEngine;
using Xunit;

public class DecorationTests : GameTest
{
    [Fact]
    public void LobbySpinnersTurnBySpeedAndWithTheDragAndTheTitleTilts()
    {
        Engine.LoadScene(Scenes.Lobby);
        Engine.Run(1f);
        // After one second the planet is expected at 30 degrees about z and the ring at 330 about
        // y, so they turn at the same rate in opposite directions. The third argument is the
        // precision in decimal places.
        Assert.Equal(30f, GameObject.Find("Spin_Planet").transform.localEulerAngles.z, 0);
        Assert.Equal(330f, GameObject.Find("Spin_Ring").transform.localEulerAngles.y, 0);

        // A horizontal drag of 20 turns the model to 350 degrees, which is 10 degrees the other
        // way. The drag must not register as a click on the current touch.
        GameObject.Find("Unit_Model").SendMessage("OnDrag", new Vector2(20, 0));
        Assert.Equal(350f, GameObject.Find("Unit_Model").transform.localEulerAngles.y, 1);
        Assert.Equal(UICamera.ClickNotification.None, UICamera.currentTouch.clickNotification);
        Engine.Run(0.3f); // the title's tilt, begun at 0.9 s, takes 0.3 s
        Assert.Equal(30f, GameObject.Find("Title").transform.localEulerAngles.z, 1);
    }

    [Theory]
    [InlineData(0, LightShadows.Hard, SystemLanguage.English)]
    [InlineData(1, LightShadows.None, SystemLanguage.ChineseSimplified)]
    public void PlayDecorationsFollowTheirSettingsAndTime(int shadowOption, LightShadows shadows, SystemLanguage language)
    {
        PlayerPrefs.SetInt("Shadow", shadowOption);
        Application.systemLanguage = language;
        // Logo is loaded first for the persistent objects that Play expects.
        Engine.LoadScene(Scenes.Logo);
        Engine.LoadScene(Scenes.Play);
        // Per the data rows, shadow option 0 gives hard shadows and option 1 gives none.
        Assert.Equal(shadows, Find<Light>("Light").shadows);
        Engine.Frame();
        var timeBonus = Find<Play_TimeBonusLocalize>("TimeBonus_Text");
        // English shows the plain mesh text; any other language hides it and activates the TCH
        // object instead.
        Assert.Equal(language == SystemLanguage.English, timeBonus.meshR.enabled);
        Assert.Equal(language != SystemLanguage.English, timeBonus.TCH.activeSelf);

        var deadLine = Find<Play_DeadLineColor>("DeadLine_Color");
        // At 1.02 s the dead line still has its normal texture, and one second later it has
        // changed to the hit texture.
        Engine.Run(1.02f);
        Assert.Equal("DeadLine_Normal", deadLine.Base.mainTexture.name);
        Engine.Run(1f);
        Assert.Equal("DeadLine_Hit", deadLine.Base.mainTexture.name);

        var sns = Find<Play_UI_Sns>("Sns");
        sns.Sns();
        Engine.Run(0.06f);
        Assert.Equal((true, false, false), (sns.T.activeSelf, sns.F.activeSelf, sns.I.activeSelf));
        Engine.Run(0.2f);
        Assert.Equal((true, true, true), (sns.T.activeSelf, sns.F.activeSelf, sns.I.activeSelf));
    }
}
