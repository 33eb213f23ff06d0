// Stand-in for the Unity engine: a game object holds its components, its tag, layer and active
// flag; its children hang from its Transform.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        internal bool asset;

        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            var t = new Transform();
            t.gameObject = this;
            components.Add(t);
            Host.objects.Add(this);
        }

        public bool activeSelf { get; internal set; }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = transform.parent;
                return activeSelf && !destroyed && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public Animation animation
        {
            get { return GetComponent<Animation>(); }
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy)
                Host.ActiveChanged(this, value);
        }

        /// <summary>
        /// A tag that is not defined simply compares unequal in this stub, unlike Unity, which
        /// reports an error for a tag missing from the tag manager.
        /// </summary>
        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            // Only the attribute's first required type is added here, whereas Unity adds every
            // type a RequireComponent names.
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(require.m_Type0) == null)
                    AddComponent(require.m_Type0);
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            Host.Wake(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T)
                    return (T)(object)c;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c))
                    return c;
            return null;
        }

        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy)
                return default(T);
            T found = GetComponent<T>();
            if (found != null)
                return found;
            foreach (Transform child in transform.children)
            {
                found = child.gameObject.GetComponentInChildren<T>();
                if (found != null)
                    return found;
            }
            return default(T);
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!activeInHierarchy)
                return;
            bool received = false;
            foreach (Component c in components.ToArray())
                received |= Host.Call(c, methodName, value, true);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            BroadcastMessage(methodName, null, options);
        }

        public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
        {
            SendMessage(methodName, value, options);
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.BroadcastMessage(methodName, value, options);
        }

        /// <summary>
        /// The active object of the loaded scene with that name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            // The name is matched whole, so a name containing '/' is not read as a hierarchy path
            // as Unity's Find does.
            foreach (GameObject go in Host.SceneObjects())
                if (go.name == name && go.activeInHierarchy)
                    return go;
            return null;
        }
    }
}
