// Stand-in for the Unity engine: the scene objects (Object, GameObject, Component, Behaviour,
// MonoBehaviour). Only the members the game scripts call, plus what the host's part needs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// The first component of type T on an object that is active in the current scene.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Host.sceneObjects)
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                T found = go.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Only a null reference gives false here, because == is not overloaded, so objects of a
        /// dropped scene still test true, unlike Unity, where a destroyed object tests false.
        /// </summary>
        public static implicit operator bool(Object o)
        {
            return o != null;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool activeSelf = true;
        internal bool dropped;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Host.sceneObjects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return !dropped && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            ChangeHierarchy(() => activeSelf = value);
        }

        /// <summary>
        /// Applies a change, then gives Awake / OnEnable or OnDisable to this object and its
        /// children where their activeInHierarchy turned.
        /// </summary>
        internal void ChangeHierarchy(Action change)
        {
            List<GameObject> tree = new List<GameObject>();
            Collect(tree);
            List<bool> was = tree.ConvertAll(go => go.activeInHierarchy);
            change();
            for (int i = 0; i < tree.Count; i++)
            {
                if (tree[i].activeInHierarchy != was[i])
                {
                    Host.ActiveChanged(tree[i], !was[i]);
                }
            }
        }

        void Collect(List<GameObject> tree)
        {
            tree.Add(this);
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.Collect(tree);
            }
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Adds first what RequireComponent names; an active object's new behaviour gets Awake and
        /// OnEnable at once.
        /// </summary>
        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Exists(c => required.type.IsInstanceOfType(c)))
                {
                    AddComponent(required.type);
                }
            }
            Component added = (Component)Activator.CreateInstance(type);
            added.gameObject = this;
            components.Add(added);
            if (activeInHierarchy && added is Behaviour behaviour)
            {
                Host.Wake(behaviour);
            }
            return added;
        }

        /// <summary>
        /// Calls the named method with the value on each script of this object, as the engine
        /// delivers OnTriggerEnter, OnTriggerStay and OnTriggerExit.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            // A message that no script receives is dropped silently here, unlike Unity's
            // SendMessage, which by default logs an error.
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour)
                {
                    Host.Send(c, methodName, value);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        internal bool awoken;
        internal bool started;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value)
                {
                    return;
                }
                _enabled = value;
                if (awoken && gameObject.activeInHierarchy)
                {
                    Host.Send(this, value ? "OnEnable" : "OnDisable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            // This returns nothing, unlike Unity's StartCoroutine, which returns a Coroutine
            // handle.
            Host.StartCoroutine(this, routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
