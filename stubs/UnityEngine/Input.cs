// Stand-in for Unity's UnityEngine.Input: the host (or a test) sets keys, mouse buttons, touches
// and axes; a touch's Began, Moved (with its deltaPosition) or Ended phase lasts one frame: a finger
// still down is Stationary next frame, a lifted one is gone.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { None, Escape, RightArrow, LeftArrow, Mouse0, Mouse1, Mouse2 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static List<Touch> touchList = new List<Touch>();

        // ---- set by the host
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed) held.Add(key);
            else held.Remove(key);
        }
        public static void SetMouseButton(int button, bool pressed) => SetKey(KeyCode.Mouse0 + button, pressed);
        public static void SetAxis(string name, float value) => axes[name] = value;
        public static void SetTouches(params Touch[] touches) => touchList = touches.ToList();
        internal static void EndFrame()
        {
            touchList.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
            touchList = touchList.Select(t => new Touch { position = t.position, phase = TouchPhase.Stationary }).ToList();
        }
        internal static void Reset() { held.Clear(); axes.Clear(); touchList.Clear(); }

        // ---- read by the scripts
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0f;
        public static int touchCount => touchList.Count;
        public static Touch GetTouch(int index) => touchList[index];
    }
}
