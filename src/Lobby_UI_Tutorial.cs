/*
 * Handles the lobby mute setting and the tutorial image. A SoundOn value of 1 means muted and sets
 * the GameManager object's AudioSource volume to 0; any other value restores volume 0.2.
 */
using UnityEngine;

public class Lobby_UI_Tutorial : MonoBehaviour
{
    public GameObject Tutorial_IMG;
    public GameObject SoundOff_IMG;

    void Start()
    {
        //사운드 온오프 체크
        int SoundVol = PlayerPrefs.GetInt("SoundOn");
        if (SoundVol == 1)
        {
            SoundOff_IMG.SetActive(true);
            GameObject.Find("GameManager").GetComponent<AudioSource>().volume = 0.0f;
        }
        else
        {
            SoundOff_IMG.SetActive(false);
            GameObject.Find("GameManager").GetComponent<AudioSource>().volume = 0.2f;
        }

    }

    void Lobby_Tutorial()
    {
        if (Tutorial_IMG.activeSelf)
        {
            Tutorial_IMG.SetActive(false);
        }
        else
        {
            Tutorial_IMG.SetActive(true);
        }
    }

    void SoundOnOff()
    {
        // Flips the stored value and applies it at once. A missing key reads 0, so the first
        // toggle mutes.
        int SoundVol = PlayerPrefs.GetInt("SoundOn");
        if (SoundVol == 0)
        {
            SoundOff_IMG.SetActive(true);
            PlayerPrefs.SetInt("SoundOn", 1);
            GameObject.Find("GameManager").GetComponent<AudioSource>().volume = 0.0f;
        }
        else
        {
            SoundOff_IMG.SetActive(false);
            PlayerPrefs.SetInt("SoundOn", 0);
            GameObject.Find("GameManager").GetComponent<AudioSource>().volume = 0.2f;
        }
    }
}
