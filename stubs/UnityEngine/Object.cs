// Stand-in for Unity's UnityEngine.Object (see README: stubs/UnityEngine).
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }
}
