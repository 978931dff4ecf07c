// Stand-in for Unity's MonoBehaviour.
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }
}
