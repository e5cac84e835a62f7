// Stand-in for the Unity engine: a part of a GameObject.
namespace UnityEngine
{
    /// <summary>
    /// A part of a GameObject; name, tag and transform are its GameObject's.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject;

        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag => gameObject.tag;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component{
            return gameObject.GetComponent<T>();
        }
    }
}
