// Stand-in for the engine's UnityEngine.Object and GameObject: the engine cannot be had here.
// Objects live in the scene list of EngineHost; messages are found by name on every MonoBehaviour.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Copies a GameObject with its components (fields as they are) into the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component component in source.components)
                if (!(component is Transform)) copy.components.Add(component.CopyTo(copy));
            return copy;
        }

        /// <summary>The object goes at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            EngineHost.destroyed.Add((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; }
        internal bool inScene = true;
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
            EngineHost.scene.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        /// <summary>Active itself and every parent active.</summary>
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value) { activeSelf = value; }

        public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method of that name on every MonoBehaviour here; no receiver is no error.</summary>
        public void SendMessage(string methodName) { SendMessage(methodName, null); }

        internal void SendMessage(string methodName, object value)
        {
            if (!activeInHierarchy) return;
            foreach (Component component in components.ToArray())
                if (component is MonoBehaviour) EngineHost.Call((MonoBehaviour)component, methodName, value);
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return EngineHost.scene.Find(o => o.tag == tag && o.activeInHierarchy);
        }
    }
}
