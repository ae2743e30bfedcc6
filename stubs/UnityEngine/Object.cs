// Stand-in for the Unity engine (UnityEngine.Object): not the engine, only what the client calls.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }
}
