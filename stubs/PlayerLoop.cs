// Stand-in for the Unity engine: the frame loop that loads scenes and calls the scripts' messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs one fixed step a frame: a scene load asked for, Start, FixedUpdate, trigger contacts,
    /// Update, then the objects given to Destroy go.
    /// </summary>
    public static class PlayerLoop
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static List<GameObject> destroyed = new List<GameObject>();
        public static string sceneToLoad;
        /// <summary>
        /// Builds the named scene's objects; the host sets it.
        /// </summary>
        public static Action<string> buildScene;
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        public static void Frame()
        {
            if (sceneToLoad != null)
            {
                string sceneName = sceneToLoad;
                sceneToLoad = null;
                objects.Clear();
                buildScene(sceneName);
            }
            foreach (MonoBehaviour script in Components<MonoBehaviour>(objects))
            {
                if (started.Add(script)) Send(script, "Start");
            }
            Send(objects, "FixedUpdate");

            // Boxes overlap when they share more than an edge; only a pair that did not overlap
            // last frame gets OnTriggerEnter2D, on both sides.
            List<BoxCollider2D> colliders = Components<BoxCollider2D>(objects);
            List<Bounds> boxes = colliders.ConvertAll(collider => collider.bounds);
            HashSet<(BoxCollider2D, BoxCollider2D)> overlapping = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Bounds a = boxes[i], b = boxes[j];
                    if (a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y)
                    {
                        overlapping.Add((colliders[i], colliders[j]));
                        if (!touching.Contains((colliders[i], colliders[j])))
                        {
                            Send(new List<GameObject> { colliders[i].gameObject }, "OnTriggerEnter2D", colliders[j]);
                            Send(new List<GameObject> { colliders[j].gameObject }, "OnTriggerEnter2D", colliders[i]);
                        }
                    }
                }
            }
            touching = overlapping;

            Send(objects, "Update");
            objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            Input.keysDown.Clear();
            Time.frameCount++;
        }

        static List<T> Components<T>(List<GameObject> from)
        {
            return from.SelectMany(obj => obj.components).OfType<T>().ToList();
        }

        static void Send(List<GameObject> to, string message, params object[] args)
        {
            foreach (MonoBehaviour script in Components<MonoBehaviour>(to)) Send(script, message, args);
        }

        /// <summary>
        /// Calls the script's method of that name, private ones too; an exception is written to
        /// stderr in one line and the loop goes on.
        /// </summary>
        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(script.name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }
}
