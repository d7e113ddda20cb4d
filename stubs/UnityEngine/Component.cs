// Stand-in for the engine's Component, Behaviour, MonoBehaviour and Transform: the engine cannot
// be had here. Transforms are not rotated: every direction stays as it is given.
using System;
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public Animation animation { get { return gameObject.animation; } }
        public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
        public Camera camera { get { return gameObject.camera; } }

        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

        internal virtual Component CopyTo(GameObject owner)
        {
            // Fields are copied shallowly, so any field that points at the source object or its
            // components still points there in the copy, unlike Unity's Instantiate, which remaps
            // such references to the clone.
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override Component CopyTo(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
            copy.awoken = copy.started = false;
            return copy;
        }

        /// <summary>Runs the routine up to its first yield now, the rest in later frames.</summary>
        public void StartCoroutine(IEnumerator routine) { EngineHost.Run(this, routine); }

        public void Invoke(string methodName, float time) { StartCoroutine(InvokeLater(methodName, time)); }

        IEnumerator InvokeLater(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            EngineHost.Call(this, methodName, null);
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        /// <summary>The parent's position plus localPosition.</summary>
        public Vector3 position
        {
            // The parent's scale is ignored here, whereas in Unity a parent scaled by 2 doubles
            // the child's local offset.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Vector3 up { get { return Vector3.up; } }

        public Vector3 TransformDirection(Vector3 direction) { return direction; }
    }
}
