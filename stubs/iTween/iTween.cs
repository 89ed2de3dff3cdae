// Stand-in for the iTween animation library: ScaleTo and ScaleBy set the final scale at once
// (the axes named in the hash; the time and ease are not animated).
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    static float Axis(Hashtable h, string key, float current) => h.Contains(key) ? System.Convert.ToSingle(h[key]) : current;

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        var s = target.transform.localScale;
        if (args.Contains("scale")) { target.transform.localScale = (Vector3)args["scale"]; return; }
        target.transform.localScale = new Vector3(Axis(args, "x", s.x), Axis(args, "y", s.y), Axis(args, "z", s.z));
    }

    public static void ScaleBy(GameObject target, Hashtable args)
    {
        var s = target.transform.localScale;
        target.transform.localScale = new Vector3(s.x * Axis(args, "x", 1f), s.y * Axis(args, "y", 1f), s.z * Axis(args, "z", 1f));
    }
}
