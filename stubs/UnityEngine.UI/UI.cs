// Stand-in for Unity's UnityEngine.UI and UnityEngine.Events: the scripts only import the
// namespaces; these are the types those namespaces hold that scripts could meet.
namespace UnityEngine.UI
{
    public class Text : Behaviour { }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
