using UnityEngine;
using Xunit;

public class DecorationTests : GameTest
{
    [Fact]
    public void LobbySpinnersTurnBySpeedAndWithTheDrag()
    {
        Engine.LoadScene(Scenes.Lobby);
        Engine.Run(1f);
        Assert.Equal(30f, GameObject.Find("Spin_Planet").transform.localEulerAngles.z, 0);
        Assert.Equal(330f, GameObject.Find("Spin_Ring").transform.localEulerAngles.y, 0);

        GameObject.Find("Unit_Model").SendMessage("OnDrag", new Vector2(20, 0));
        Assert.Equal(350f, GameObject.Find("Unit_Model").transform.localEulerAngles.y, 1);
        Assert.Equal(UICamera.ClickNotification.None, UICamera.currentTouch.clickNotification);
    }

    [Theory]
    [InlineData(0, LightShadows.Hard)]
    [InlineData(1, LightShadows.None)]
    public void PlayDecorationsFollowTheirSettingsAndTime(int shadowOption, LightShadows shadows)
    {
        PlayerPrefs.SetInt("Shadow", shadowOption);
        Engine.LoadScene(Scenes.Play);
        Assert.Equal(shadows, Find<Light>("Light").shadows);

        var deadLine = Find<Play_DeadLineColor>("DeadLine_Color");
        Engine.Run(1.04f);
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
