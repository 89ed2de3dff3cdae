// Stand-in for Unity's UnityEngine.Input: the host (or a test) sets keys, mouse buttons and
// position, touches and axes; "down" and "up" last one frame, and so does a touch's Began, Moved
// (with its deltaPosition) or Ended phase: a finger still down is Stationary next frame, a lifted
// one is gone.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space, Delete, UpArrow, DownArrow, RightArrow, LeftArrow,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        LeftShift, RightShift, LeftControl, RightControl, LeftAlt, RightAlt, Menu,
        Mouse0, Mouse1, Mouse2
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static List<Touch> touchList = new List<Touch>();
        public static Vector3 mousePosition;

        // ---- set by the host
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed && held.Add(key)) down.Add(key);
            if (!pressed && held.Remove(key)) up.Add(key);
        }
        public static void SetMouseButton(int button, bool pressed) => SetKey(KeyCode.Mouse0 + button, pressed);
        public static void SetAxis(string name, float value) => axes[name] = value;
        public static void SetTouches(params Touch[] touches) => touchList = touches.ToList();
        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
            touchList.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
            touchList = touchList.Select(t => new Touch { position = t.position, phase = TouchPhase.Stationary }).ToList();
        }
        internal static void Reset() { held.Clear(); down.Clear(); up.Clear(); axes.Clear(); touchList.Clear(); mousePosition = Vector3.zero; }

        // ---- read by the scripts
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        public static bool GetKey(string name) => Enum.TryParse(name, true, out KeyCode k) && GetKey(k);
        public static bool GetKeyDown(string name) => Enum.TryParse(name, true, out KeyCode k) && GetKeyDown(k);
        public static bool GetKeyUp(string name) => Enum.TryParse(name, true, out KeyCode k) && GetKeyUp(k);
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);
        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0f;
        public static int touchCount => touchList.Count;
        public static Touch GetTouch(int index) => touchList[index];
        public static Touch[] touches => touchList.ToArray();
    }
}
