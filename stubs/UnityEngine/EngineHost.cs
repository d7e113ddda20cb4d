// The stand-in engine's own host-side class, not a Unity type: it plays the engine's part for the
// example and the tests. It steps frames (Awake and Start, Update, coroutines, bodies, visibility,
// then destroys and scene loads), registers scene builders, makes prefabs and resets all state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>What the game reported to the sign-in and game service.</summary>
        public static readonly List<KeyValuePair<string, double>> scores = new List<KeyValuePair<string, double>>();
        public static readonly List<KeyValuePair<string, double>> progress = new List<KeyValuePair<string, double>>();
        /// <summary>How often the game asked for the achievements screen.</summary>
        public static int achievementsShown;
        /// <summary>The last address given to Application.OpenURL.</summary>
        public static string openedURL;

        /// <summary>The objects of the scene, in the order they were made.</summary>
        public static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
        internal static string pendingLevel;
        internal static LocalUser localUser = new LocalUser();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
            public int frame;
        }

        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<KeyValuePair<GameObject, GameObject>> contacts = new HashSet<KeyValuePair<GameObject, GameObject>>();
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
        static int frame;

        /// <summary>The builder creates the scene's objects when it loads; the order gives its index.</summary>
        public static void Register(string level, Action build)
        {
            levels.Add(new KeyValuePair<string, Action>(level, build));
        }

        /// <summary>An object kept out of the scene, to be copied with Instantiate.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            scene.Remove(prefab);
            prefab.inScene = false;
            return prefab;
        }

        /// <summary>A touch on the screen point where the main camera shows the object.</summary>
        public static Touch TouchOn(GameObject target, int fingerId, TouchPhase phase)
        {
            Camera view = Camera.main;
            Vector3 eye = view.transform.position, at = target.transform.position;
            float x = ((at.x - eye.x) / (view.orthographicSize * view.aspect) + 1) / 2 * Screen.width;
            float y = ((at.y - eye.y) / view.orthographicSize + 1) / 2 * Screen.height;
            return new Touch { fingerId = fingerId, position = new Vector2(x, y), phase = phase };
        }

        public static void Reset()
        {
            scene.Clear();
            destroyed.Clear();
            levels.Clear();
            routines.Clear();
            contacts.Clear();
            scores.Clear();
            progress.Clear();
            PlayerPrefs.values.Clear();
            pendingLevel = openedURL = Application.loadedLevelName = null;
            Application.loadedLevel = frame = achievementsShown = 0;
            localUser = new LocalUser();
            Time.time = Time.deltaTime = 0;
            Time.timeScale = AudioListener.volume = 1;
            Input.touches = new Touch[0];
        }

        /// <summary>One frame of the given length (before timeScale), with the touches of that frame.</summary>
        public static void Step(float seconds, params Touch[] touches)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.touches = touches;
            foreach (MonoBehaviour behaviour in Behaviours())
                if (Live(behaviour) && !behaviour.awoken) { behaviour.awoken = true; Call(behaviour, "Awake", null); }
            foreach (MonoBehaviour behaviour in Behaviours())
                if (Live(behaviour) && behaviour.enabled && !behaviour.started) { behaviour.started = true; Call(behaviour, "Start", null); }
            foreach (MonoBehaviour behaviour in Behaviours())
                if (Live(behaviour) && behaviour.enabled && behaviour.started) Call(behaviour, "Update", null);
            foreach (Routine routine in routines.ToArray())
            {
                if (!Live(routine.owner)) routines.Remove(routine);
                else if (routine.frame < frame && Time.time >= routine.resumeAt) Advance(routine);
            }
            MoveBodies();
            foreach (GameObject shown in scene.ToArray())
            {
                Renderer renderer = shown.renderer;
                if (renderer == null || !shown.activeInHierarchy) continue;
                bool visible = renderer.isVisible;
                if (renderer.wasVisible && !visible) shown.SendMessage("OnBecameInvisible");
                renderer.wasVisible = visible;
            }
            EndFrame();
        }

        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Advance(routine);
        }

        /// <summary>Calls the method of that name, public or not, with the value when it takes one; a
        /// method that returns IEnumerator runs as a coroutine.</summary>
        internal static void Call(MonoBehaviour behaviour, string name, object value)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(behaviour.GetType(), name);
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
                methods[key] = method = key.Key.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            object result = null;
            try { result = method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value }); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            if (result is IEnumerator) behaviour.StartCoroutine((IEnumerator)result);
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> found = new List<MonoBehaviour>();
            foreach (GameObject obj in scene)
                foreach (Component component in obj.components)
                    if (component is MonoBehaviour) found.Add((MonoBehaviour)component);
            return found;
        }

        static bool Live(MonoBehaviour behaviour)
        {
            return behaviour.gameObject.inScene && behaviour.gameObject.activeInHierarchy;
        }

        static void Advance(Routine routine)
        {
            routine.frame = frame;
            if (!routine.body.MoveNext()) { routines.Remove(routine); return; }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
        }

        /// <summary>A move that would overlap another active box is not made; both objects get
        /// OnCollisionEnter on the first such frame, OnCollisionStay on the frames after.</summary>
        static void MoveBodies()
        {
            HashSet<KeyValuePair<GameObject, GameObject>> touching = new HashSet<KeyValuePair<GameObject, GameObject>>();
            foreach (GameObject body in scene.ToArray())
            {
                if (body.rigidbody == null || !body.inScene || !body.activeInHierarchy) continue;
                Vector3 target = body.transform.position + body.rigidbody.velocity * Time.deltaTime;
                List<GameObject> blockers = new List<GameObject>();
                if (body.GetComponent<BoxCollider>() != null)
                    foreach (GameObject other in scene)
                    {
                        BoxCollider box = other.GetComponent<BoxCollider>();
                        if (other != body && box != null && other.activeInHierarchy && box.Overlaps(target, body.transform.localScale)) blockers.Add(other);
                    }
                if (blockers.Count == 0) body.transform.position = target;
                foreach (GameObject other in blockers)
                {
                    KeyValuePair<GameObject, GameObject> contact = new KeyValuePair<GameObject, GameObject>(body, other);
                    string message = contacts.Contains(contact) ? "OnCollisionStay" : "OnCollisionEnter";
                    touching.Add(contact);
                    body.SendMessage(message, new Collision { gameObject = other });
                    other.SendMessage(message, new Collision { gameObject = body });
                }
            }
            contacts = touching;
        }

        /// <summary>Destroyed objects go with their children; a scene load takes every object whose
        /// root is not kept by DontDestroyOnLoad, then runs the new scene's builder.</summary>
        static void EndFrame()
        {
            foreach (GameObject gone in destroyed.ToArray()) Remove(o => Within(o, gone));
            destroyed.Clear();
            if (pendingLevel == null) return;
            string level = pendingLevel;
            pendingLevel = null;
            Remove(o => !Root(o).kept);
            Application.loadedLevelName = level;
            Application.loadedLevel = levels.FindIndex(l => l.Key == level);
            if (Application.loadedLevel >= 0) levels[Application.loadedLevel].Value();
        }

        static void Remove(Predicate<GameObject> match)
        {
            scene.RemoveAll(o =>
            {
                if (match(o)) o.inScene = false;
                return !o.inScene;
            });
        }

        static bool Within(GameObject obj, GameObject ancestor)
        {
            for (Transform t = obj.transform; t != null; t = t.parent)
                if (t.gameObject == ancestor) return true;
            return false;
        }

        static GameObject Root(GameObject obj)
        {
            Transform t = obj.transform;
            while (t.parent != null) t = t.parent;
            return t.gameObject;
        }
    }
}
