// Stand-in for NGUI's tweens (UITweener, TweenAlpha, TweenScale, TweenPosition, TweenRotation):
// after the delay, the value moves from `from` to `to` over the duration along animationCurve, in
// Update, then the tween turns itself off.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
    public float delay;
    public float duration = 1f;
    float elapsed;

    protected abstract void OnUpdate(float factor);

    /// <summary>
    /// Plays once, always on unscaled time; NGUI's tweens can also loop or ping-pong by their
    /// style, can follow scaled time and can call onFinished, and none of that happens here.
    /// </summary>
    void Update()
    {
        elapsed += Time.unscaledDeltaTime;
        if (elapsed < delay) return;
        var f = duration > 0 ? Mathf.Clamp01((elapsed - delay) / duration) : 1f;
        Sample(f);
        if (f >= 1f) enabled = false;
    }

    void Sample(float f) => OnUpdate(animationCurve != null ? animationCurve.Evaluate(f) : f);

    public void ResetToBeginning()
    {
        elapsed = 0;
        Sample(0f);
    }

    public static T Begin<T>(GameObject go, float duration, float delay = 0f) where T : UITweener
    {
        var comp = go.GetComponent<T>() ?? go.AddComponent<T>();
        comp.duration = duration;
        comp.delay = delay;
        comp.elapsed = 0;
        comp.enabled = true;
        return comp;
    }

    protected static void Finish(UITweener t)
    {
        if (t.duration <= 0f && t.delay <= 0f) { t.Sample(1f); t.enabled = false; }
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f, to = 1f;
    public float value
    {
        get { var w = GetComponent<UIWidget>(); return w != null ? w.alpha : to; }
        set { foreach (var w in GetComponentsInChildren<UIWidget>(true)) w.alpha = value; }
    }
    protected override void OnUpdate(float f) => value = Mathf.LerpUnclamped(from, to, f);

    public static TweenAlpha Begin(GameObject go, float duration, float alpha, float delay = 0f)
    {
        var t = Begin<TweenAlpha>(go, duration, delay);
        t.from = t.value;
        t.to = alpha;
        Finish(t);
        return t;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    public Vector3 value { get => transform.localScale; set => transform.localScale = value; }
    protected override void OnUpdate(float f) => value = Vector3.LerpUnclamped(from, to, f);

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        var t = Begin<TweenScale>(go, duration);
        t.from = t.value;
        t.to = scale;
        Finish(t);
        return t;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    public Vector3 value { get => transform.localPosition; set => transform.localPosition = value; }
    protected override void OnUpdate(float f) => value = Vector3.LerpUnclamped(from, to, f);
}

public class TweenRotation : UITweener
{
    public Vector3 from, to;
    public Quaternion rotation { get => transform.localRotation; set => transform.localRotation = value; }
    protected override void OnUpdate(float f) =>
        rotation = Quaternion.Euler(new Vector3(Mathf.LerpUnclamped(from.x, to.x, f), Mathf.LerpUnclamped(from.y, to.y, f), Mathf.LerpUnclamped(from.z, to.z, f)));
}
