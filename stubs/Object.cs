// Stand-in for the Unity engine: the base of engine objects, with Destroy and Instantiate.
namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Takes a GameObject out of the scene at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj){
            PlayerLoop.destroyed.Add((GameObject)obj);
        }

        /// <summary>
        /// Copies the component's GameObject with all its components into the scene as NAME(Clone)
        /// and returns the copy's matching component.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Component
        {
            GameObject source = original.gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.components.Clear();
            foreach (Component component in source.components)
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return (T)copy.components[source.components.IndexOf(original)];
        }
    }
}
