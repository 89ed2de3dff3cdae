// Stand-in for NGUI's tweens (UITweener, TweenAlpha, TweenScale, TweenPosition, TweenRotation):
// after the delay, the value moves from `from` to `to` over the duration along animationCurve, in
// Update, then the tween turns itself off.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }
    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
    public Style style = Style.Once;
    public bool ignoreTimeScale = true;
    public float delay;
    public float duration = 1f;
    float elapsed;
    bool forward = true;

    public float tweenFactor { get; private set; }

    protected abstract void OnUpdate(float factor);

    void Update()
    {
        elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (elapsed < delay) return;
        var f = duration > 0 ? Mathf.Clamp01((elapsed - delay) / duration) : 1f;
        Sample(f);
        if (f >= 1f)
        {
            if (style == Style.Once) enabled = false;
            else { elapsed = delay; if (style == Style.PingPong) forward = !forward; }
        }
    }

    void Sample(float f)
    {
        tweenFactor = f;
        var t = forward ? f : 1f - f;
        OnUpdate(animationCurve != null ? animationCurve.Evaluate(t) : t);
    }

    public void ResetToBeginning()
    {
        elapsed = 0;
        forward = true;
        Sample(0f);
    }

    public void Play(bool playForward)
    {
        forward = playForward;
        elapsed = 0;
        enabled = true;
    }

    public static T Begin<T>(GameObject go, float duration, float delay = 0f) where T : UITweener
    {
        var comp = go.GetComponent<T>() ?? go.AddComponent<T>();
        comp.style = Style.Once;
        comp.duration = duration;
        comp.delay = delay;
        comp.elapsed = 0;
        comp.forward = true;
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

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        var t = Begin<TweenPosition>(go, duration);
        t.from = t.value;
        t.to = pos;
        Finish(t);
        return t;
    }
}

public class TweenRotation : UITweener
{
    public Vector3 from, to;
    public Quaternion value { get => transform.localRotation; set => transform.localRotation = value; }
    public Quaternion rotation { get => value; set => this.value = value; }
    protected override void OnUpdate(float f) =>
        value = Quaternion.Euler(new Vector3(Mathf.LerpUnclamped(from.x, to.x, f), Mathf.LerpUnclamped(from.y, to.y, f), Mathf.LerpUnclamped(from.z, to.z, f)));

    public static TweenRotation Begin(GameObject go, float duration, Quaternion rot)
    {
        var t = Begin<TweenRotation>(go, duration);
        t.from = t.value.eulerAngles;
        t.to = rot.eulerAngles;
        Finish(t);
        return t;
    }
}
