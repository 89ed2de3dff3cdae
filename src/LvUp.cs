/*
 * Lets the player spend gold on three upgrade levels (power, speed, life), where the next level
 * costs level * PriceBase2 + PriceBase. Start loads the saved levels from ObscuredPrefs, fills
 * each bar at level / 100 and shows the next cost. Each purchase takes gold from GM, saves the new
 * gold and level at once, refreshes the bar and labels, plays a sound, then squashes the matching
 * base bar and springs it back through Scale. Update slides each level sprite along x with its
 * base bar's fill. PC_Ctrl reads the saved "lvSpd" and "lvLife" keys at play time.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class LvUp : MonoBehaviour
{
    public GameObject lvPopWindow;
    public Game_Manager GM;

    public int PriceBase;
    public int PriceBase2;
    public float lvPow;
    public float lvSpd;
    public float lvLife;
    public int lvGold;

    public UISprite lvPowUI;
    public UISprite lvSpdUI;
    public UISprite lvLifeUI;
    public UISprite BasePowUI;
    public UISprite BaseSpdUI;
    public UISprite BaseLifeUI;

    public UILabel powLv;
    public UILabel speedLv;
    public UILabel lifeLv;

    public UILabel powLvNeedGold;
    public UILabel speedLvNeedGold;
    public UILabel lifeLvNeedGold;


    private void PopWindowOpen()
    {
        lvPopWindow.gameObject.SetActive(true);
    }

    private void PopWindowClose()
    {
        lvPopWindow.gameObject.SetActive(false);
    }

    private void PowerUp()
    {
        
        float plusValue = (lvPow* PriceBase2 + PriceBase);
        // Convert.ToInt32 rounds the float to the nearest integer, with ties going to even, rather
        // than truncating. For example, lvPow 3, PriceBase2 50 and PriceBase 100 give a cost of
        // 250.
        lvGold = System.Convert.ToInt32(plusValue);

        // If the player cannot afford the level, nothing changes, including the labels.
        if (GM.Gold >= lvGold)
        {
            GM.Gold -= lvGold;
            GM.GoldT.text = GM.Gold.ToString("");
            ObscuredPrefs.SetInt("Gold", (int)GM.Gold);
            lvPow += 1;
            ObscuredPrefs.SetFloat("lvPow", lvPow);
        // A full bar is level 100, so level 25 gives a fill of 0.25.
        float ratio = (lvPow / 100) / 1.0f;
        lvPowUI.fillAmount = ratio;
            Debug.Log("lvUp" + lvPow);
            powLv.text = lvPow.ToString("");
            // The label shows the price of the next level from the new level, so level 4 shows 4 *
            // 50 + 100 = 300 with the numbers above.
            powLvNeedGold.text = (lvPow * PriceBase2 + PriceBase).ToString();
            GameObject baseBar = BasePowUI.gameObject;
            GM.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet4_3);
            // The bar is shrunk to 0.9 first, so the tween that Scale starts 0.01 s later begins
            // from this squashed size.
            baseBar.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            // Invoke finds the method by its string name, so renaming PowUpScale stops the bounce
            // without a compile error.
            Invoke("PowUpScale", 0.01f);
        }
    }

    private void SpeedUp()
    {
        float plusValue = (lvSpd * PriceBase2 + PriceBase);
        lvGold = System.Convert.ToInt32(plusValue);
        if (GM.Gold >= lvGold)
        {
            GM.Gold -= lvGold;
            GM.GoldT.text = GM.Gold.ToString("");
            ObscuredPrefs.SetInt("Gold", (int)GM.Gold);
            lvSpd += 1;
            ObscuredPrefs.SetFloat("lvSpd", lvSpd);
            float ratio = (lvSpd / 100) / 1.0f;
            lvSpdUI.fillAmount = ratio;
            Debug.Log("lvUp" + lvSpd);
            // Floors the speed level to one decimal after it has been saved, so 2.37 becomes 2.3
            // for the label and the next cost.
            lvSpd = Mathf.Floor(lvSpd * 10.0f) / 10.0f;
            speedLv.text = lvSpd.ToString("");
            speedLvNeedGold.text = (lvSpd * PriceBase2 + PriceBase).ToString();
            GameObject baseBar = BaseSpdUI.gameObject;
            GM.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet4_3);
            baseBar.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            Invoke("SpeedUpScale", 0.01f);
        }
    }

    /// <summary>
    /// Each of these three methods is called by name through Invoke and passes one base bar to
    /// Scale.
    /// </summary>
    private void SpeedUpScale()
    {
        Scale(BaseSpdUI.gameObject);
    }

    private void PowUpScale()
    {
        Scale(BasePowUI.gameObject);
    }

    private void LifeUpScale()
    {
        Scale(BaseLifeUI.gameObject);
    }

    private void ScaleReset(GameObject A)
    {
        A.transform.localScale = new Vector3(1, 1, 1);
    }


    private void LifeUp()
    {
        float plusValue = (lvLife * PriceBase2 + PriceBase);
        lvGold = System.Convert.ToInt32(plusValue);
        if (GM.Gold >= lvGold)
        {
            GM.Gold -= lvGold;
            GM.GoldT.text = GM.Gold.ToString("");
            ObscuredPrefs.SetInt("Gold", (int)GM.Gold);
            lvLife += 1;
            ObscuredPrefs.SetFloat("lvLife", lvLife);
            float ratio = (lvLife / 100) / 1.0f;
            lvLifeUI.fillAmount = ratio;
            Debug.Log("lvUp" + lvLife);
            lvLife = Mathf.Floor(lvLife * 10.0f) / 10.0f;
            lifeLv.text = lvLife.ToString("");
            lifeLvNeedGold.text = (lvLife * PriceBase2 + PriceBase).ToString();
            GameObject baseBar = BaseLifeUI.gameObject;
            GM.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet4_3);
            baseBar.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            Invoke("LifeUpScale", 0.01f);
        }
    }

    /// <summary>
    /// Each frame, every level sprite is placed at its base bar's fill * 150 on x. A fill of 0.4
    /// puts it at x = 60.
    /// </summary>
    void Update()
    {
        float tempRatio1 = BasePowUI.fillAmount;
        lvPowUI.transform.localPosition = new Vector3(tempRatio1 * 150.0f, 0f, 0f);

        float tempRatio2 = BaseSpdUI.fillAmount;
        lvSpdUI.transform.localPosition = new Vector3(tempRatio2 * 150.0f, 0f, 0f);

        float tempRatio3 = BaseLifeUI.fillAmount;
        lvLifeUI.transform.localPosition = new Vector3(tempRatio3 * 150.0f, 0f, 0f);
    }

    /// <summary>
    /// NGUI's TweenScale.Begin starts from the current scale and runs for 0.2 s after a 0.1 s
    /// delay. The curve reaches 1.5 at its midpoint, so the scale overshoots (1, 1.3, 1) and then
    /// settles on it.
    /// </summary>
    void Scale(GameObject A)
    {
        Vector3 to = new Vector3(1f, 1.3f, 1f);
        AnimationCurve ac = new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(0.5f, 1.5f, 1f, 1f), new Keyframe(1f, 1f, 1f, 0f));
        TweenScale tweenScale = TweenScale.Begin(A, 0.2f, to);
        tweenScale.delay = 0.1f;
        tweenScale.animationCurve = ac;
    }

    /// <summary>
    /// Restores the levels floored to two decimals and builds the bars and labels from them. A
    /// level of 0 gives an empty bar and a cost equal to PriceBase.
    /// </summary>
    void Start()
    {
        lvPow = ObscuredPrefs.GetFloat("lvPow");
        lvPow = Mathf.Floor(lvPow * 100.0f) / 100.0f;
        lvSpd = ObscuredPrefs.GetFloat("lvSpd");
        lvSpd = Mathf.Floor(lvSpd * 100.0f) / 100.0f;
        lvLife = ObscuredPrefs.GetFloat("lvLife");
        lvLife = Mathf.Floor(lvLife * 100.0f) / 100.0f;
        float ratio1 = (lvPow / 100);
        lvPowUI.fillAmount = ratio1;
        float ratio2 = (lvSpd / 100);
        lvSpdUI.fillAmount = ratio2;
        float ratio3 = (lvLife / 100);
        lvLifeUI.fillAmount = ratio3;
        powLv.text = lvPow.ToString("");
        speedLv.text = lvSpd.ToString("");
        lifeLv.text = lvLife.ToString("");

        powLvNeedGold.text = (lvPow * PriceBase2 + PriceBase).ToString();
        speedLvNeedGold.text = (lvSpd * PriceBase2 + PriceBase).ToString();
        lifeLvNeedGold.text = (lvLife * PriceBase2 + PriceBase).ToString();
    }
}
