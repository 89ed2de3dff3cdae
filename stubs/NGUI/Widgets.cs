// Stand-in for NGUI's widgets and input pieces (UIWidget, UILabel, UISprite, UIButtonMessage,
// UIToggle, UICamera): they keep what the scripts set; buttons and toggles send their messages.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public float alpha { get => color.a; set => color.a = value; }
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    public float fillAmount = 1f;
}

/// <summary>On click, sends functionName to target (its own object when none is set), with the
/// clicked object as the argument where the receiver takes one.</summary>
public class UIButtonMessage : MonoBehaviour
{
    public GameObject target;
    public string functionName;
    public bool includeChildren;

    void OnClick()
    {
        if (string.IsNullOrEmpty(functionName)) return;
        var t = target != null ? target : gameObject;
        if (includeChildren) t.BroadcastMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
        else t.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
    }
}

/// <summary>A check box: setting value (or a click) makes it current and tells eventReceiver. In a
/// group (not 0) it is a radio button: turning one on turns the others off, a click on the one that
/// is on does nothing.</summary>
public class UIToggle : MonoBehaviour
{
    public static UIToggle current;
    public int group;
    public GameObject eventReceiver;
    public string functionName = "OnActivate";
    public bool startsActive;
    bool state;

    public bool value
    {
        get => state;
        set
        {
            if (state == value) return;
            state = value;
            if (value && group != 0)
                foreach (var other in FindObjectsOfType<UIToggle>())
                    if (other != this && other.group == group) other.value = false;
            var previous = current;
            current = this;
            if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
                eventReceiver.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
            current = previous;
        }
    }

    void Awake() { state = startsActive; }
    void OnClick() { if (group == 0 || !value) value = !value; }
}

public class UICamera : MonoBehaviour
{
    public enum ClickNotification { None, Always, BasedOnDelta }

    public class MouseOrTouch
    {
        public ClickNotification clickNotification = ClickNotification.Always;
    }

    /// <summary>The touch being handled (the host sets it around the OnPress/OnDrag/OnClick it delivers).</summary>
    public static MouseOrTouch currentTouch = new MouseOrTouch();
}
