// Stand-in for the Unity engine: the base class of every script it runs.
namespace UnityEngine
{
    public class MonoBehaviour { }
}
