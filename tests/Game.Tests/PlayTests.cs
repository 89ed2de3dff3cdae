using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
    /// <summary>Loads the Play scene with the persistent objects the Logo scene keeps (the sound
    /// manager with one named blank clip per sound, the data singleton), then runs past the loading
    /// cover so the round has started.</summary>
    public static void StartRound()
    {
        if (!Sound_Manager.instance)
        {
            var sound = new GameObject("Sound_Manager").AddComponent<Sound_Manager>();
            sound.Sound_Source = sound.gameObject.AddComponent<AudioSource>();
            foreach (var f in typeof(Sound_Manager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
                f.SetValue(sound, new AudioClip(f.Name));
            Sound_Manager.instance = sound;
            Object.DontDestroyOnLoad(sound.gameObject);
        }
        if (!Data_Singleton.instance)
        {
            Data_Singleton.instance = new GameObject("Data_Singleton").AddComponent<Data_Singleton>();
            Object.DontDestroyOnLoad(Data_Singleton.instance.gameObject);
        }
        Engine.LoadScene(Scenes.Play);
        Engine.Run(1.6f);
    }

    [Fact]
    public void RoundStarts()
    {
        ObscuredPrefs.SetInt("tutorial", 13);
        ObscuredPrefs.SetInt("BonusStageCount", 5);
        StartRound();
        Assert.Empty(Errors);
        Assert.True(Find<Play_Manager>("GameManager").GamePlay);
        Engine.Run(5f);
        foreach (var l in Log) System.Console.WriteLine(l);
        System.Console.WriteLine(PC_Ctrl.PC_Transfrom.position + " " + PC_Ctrl.pc_ctrl.LineTouch + " gold " + Find<Play_Manager>("GameManager").Gold);
    }
}
