// Stand-in for Unity's MonoBehaviour; Unity itself calls Awake, here the caller does.
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }
}
