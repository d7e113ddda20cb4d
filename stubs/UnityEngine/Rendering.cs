// Stand-in for the engine's Renderer, Material, TextMesh, Camera and Screen: the engine cannot be
// had here and nothing is drawn. A renderer is visible while its box (position, localScale) lies
// at least partly inside the main camera's orthographic view.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public Material material;
        public bool enabled = true;
        internal bool wasVisible;

        public bool isVisible
        {
            get
            {
                Camera view = Camera.main;
                return enabled && gameObject.activeInHierarchy && view != null && view.Sees(transform.position, transform.localScale);
            }
        }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }

        public Vector2 GetTextureOffset(string propertyName)
        {
            Vector2 offset;
            offsets.TryGetValue(propertyName, out offset);
            return offset;
        }
    }

    public class TextMesh : Component
    {
        public string text;
        public Color color = Color.white;
    }

    public static class Screen
    {
        public static int width = 640, height = 1136;
    }

    /// <summary>An orthographic camera looking along +z.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        float? fixedAspect;

        /// <summary>The screen's width over its height until it is set.</summary>
        public float aspect
        {
            get { return fixedAspect ?? (float)Screen.width / Screen.height; }
            set { fixedAspect = value; }
        }

        /// <summary>The enabled camera of the first active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                GameObject holder = EngineHost.scene.Find(o => o.tag == "MainCamera" && o.activeInHierarchy && o.camera != null && o.camera.enabled);
                return holder == null ? null : holder.camera;
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 eye = transform.position;
            float x = eye.x + (position.x / Screen.width * 2 - 1) * orthographicSize * aspect;
            float y = eye.y + (position.y / Screen.height * 2 - 1) * orthographicSize;
            return new Ray(new Vector3(x, y, eye.z), new Vector3(0, 0, 1));
        }

        internal bool Sees(Vector3 center, Vector3 size)
        {
            Vector3 eye = transform.position;
            return System.Math.Abs(center.x - eye.x) < orthographicSize * aspect + size.x / 2
                && System.Math.Abs(center.y - eye.y) < orthographicSize + size.y / 2;
        }
    }
}
