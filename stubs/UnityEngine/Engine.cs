// Stand-in for the Unity engine's player loop. Not a Unity class: it is what a host calls to run
// frames, hold keys and take the scene that Application.LoadLevel asked for.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();
        internal static string pendingScene;
        internal static int frame;

        /// <summary>
        /// One frame of the given real seconds: every enabled behaviour on an active object gets
        /// Start once, all Starts before the frame's Updates; then Update, the coroutines,
        /// LateUpdate, and the destroys of the frame.
        /// </summary>
        public static void Step(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.now += Time.deltaTime;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components)
                    if (c is MonoBehaviour b)
                        behaviours.Add(b);
            foreach (MonoBehaviour b in behaviours)
                if (!b.started && b.isActiveAndEnabled)
                {
                    b.started = true;
                    b.Call("Start");
                }
            foreach (MonoBehaviour b in behaviours)
                if (b.started && b.isActiveAndEnabled)
                    b.Call("Update");
            foreach (Coroutine c in coroutines.ToArray())
                if (!c.stopped && c.frame != frame && Time.now + 1e-5 >= c.wakeAt && !Advance(c))
                    c.stopped = true;
            coroutines.RemoveAll(c => c.stopped);
            foreach (MonoBehaviour b in behaviours)
                if (b.started && b.isActiveAndEnabled)
                    b.Call("LateUpdate");
            foreach (Object obj in doomed.ToArray())
                Remove(obj);
            doomed.Clear();
            StopInactiveCoroutines();
            heldBefore.Clear();
            heldBefore.UnionWith(held);
        }

        public static void SetKey(KeyCode key, bool down)
        {
            if (down)
                held.Add(key);
            else
                held.Remove(key);
        }

        /// <summary>The scene asked for by Application.LoadLevel since the last call, or null.</summary>
        public static string TakePendingScene()
        {
            string scene = pendingScene;
            pendingScene = null;
            return scene;
        }

        /// <summary>Unloads the scene: every object is destroyed and its coroutines end.</summary>
        public static void Clear()
        {
            foreach (GameObject go in objects.ToArray())
                Remove(go);
            doomed.Clear();
            coroutines.Clear();
        }

        internal static bool Advance(Coroutine c)
        {
            if (!c.body.MoveNext())
                return false;
            c.frame = frame;
            c.wakeAt = c.body.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
            return true;
        }

        internal static void StopInactiveCoroutines()
        {
            foreach (Coroutine c in coroutines)
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)
                    c.stopped = true;
        }

        static void Remove(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                foreach (Component c in go.components)
                    c.destroyed = true;
                for (int i = go.transform.childCount - 1; i >= 0; i--)
                    Remove(go.transform.GetChild(i).gameObject);
                go.transform.parent = null;
                objects.Remove(go);
            }
            else if (obj is Component c && c.gameObject != null)
                c.gameObject.components.Remove(c);
        }
    }
}
