// Stand-in for the Unity engine: an object of the scene and its components.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// An object of the current scene; a new one is added to the scene with a Transform.
    /// </summary>
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public List<Component> components = new List<Component>();

        public GameObject(string name){
            this.name = name;
            AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public Transform transform => GetComponent<Transform>();

        public T AddComponent<T>() where T : Component, new(){
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component{
            return components.Find(component => component is T) as T;
        }
    }
}
