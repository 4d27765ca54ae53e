// Stand-in for the Unity engine: its player loop. The host's part (example/, tests/) builds a
// scene in code and calls RunFrame; the engine's messages reach the scripts from here.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int frame;
        }

        internal static List<GameObject> sceneObjects = new List<GameObject>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static double scaledClock;
        static int frame;

        /// <summary>
        /// Runs one frame of the given length: Start for behaviours not started yet, Update, then
        /// the coroutines whose wait is over. deltaTime is the length times timeScale.
        /// </summary>
        public static void RunFrame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            scaledClock += Time.deltaTime;
            foreach (Behaviour b in LiveBehaviours())
            {
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (Behaviour b in LiveBehaviours())
            {
                if (b.started && Runs(b))
                {
                    Send(b, "Update");
                }
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (coroutines.Contains(c) && c.frame < frame && scaledClock >= c.resumeAt)
                {
                    Step(c);
                }
            }
        }

        static List<Behaviour> LiveBehaviours()
        {
            List<Behaviour> live = new List<Behaviour>();
            foreach (GameObject go in sceneObjects)
            {
                foreach (Component c in go.components)
                {
                    if (c is Behaviour b)
                    {
                        live.Add(b);
                    }
                }
            }
            return live;
        }

        static bool Runs(Behaviour b)
        {
            return b.enabled && b.gameObject.activeInHierarchy;
        }

        internal static void ActiveChanged(GameObject go, bool active)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is Behaviour b))
                {
                    continue;
                }
                if (active)
                {
                    Wake(b);
                }
                else
                {
                    if (b.enabled)
                    {
                        Send(b, "OnDisable");
                    }
                    coroutines.RemoveAll(routine => routine.owner == b);
                }
            }
        }

        internal static void Wake(Behaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (b.enabled)
            {
                Send(b, "OnEnable");
            }
        }

        /// <summary>
        /// Calls the message by name, found on the class or a base class, private ones included.
        /// Exceptions from the script are not wrapped.
        /// </summary>
        internal static void Send(Component target, string message, params object[] args)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (System.Type type = target.GetType(); type != null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(flags))
                {
                    if (method.Name == message && method.GetParameters().Length == args.Length)
                    {
                        method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the coroutine to its first yield at once.
        /// </summary>
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Step(new Coroutine { owner = owner, body = body });
        }

        static void Step(Coroutine c)
        {
            coroutines.Remove(c);
            if (!c.body.MoveNext() || !c.owner.gameObject.activeInHierarchy)
            {
                return;
            }
            WaitForSeconds wait = c.body.Current as WaitForSeconds;
            c.resumeAt = scaledClock + (wait != null ? wait.seconds : 0);
            c.frame = frame;
            coroutines.Add(c);
        }

        /// <summary>
        /// Drops the objects of the current scene: the active ones get OnDisable first.
        /// </summary>
        internal static void DropScene()
        {
            foreach (GameObject go in sceneObjects.FindAll(live => live.activeInHierarchy))
            {
                ActiveChanged(go, false);
            }
            foreach (GameObject go in sceneObjects)
            {
                go.dropped = true;
            }
            sceneObjects.Clear();
            coroutines.Clear();
        }
    }
}
