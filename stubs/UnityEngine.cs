// Stand-in for the game engine: the types that the other stand-ins use.
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public struct Vector3
    {
    }
}
