// Stand-in for the Unity engine: Object, the base of everything the engine owns.
namespace UnityEngine
{
    public class Object
    {
    }
}
