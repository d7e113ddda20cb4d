// Stand-in for the engine's physics (BoxCollider, Rigidbody, Collision, Physics.Raycast, Ray,
// RaycastHit): the engine cannot be had here. Axis-aligned boxes only, centred on the object's
// position and as large as its localScale; EngineHost moves the bodies each frame.
namespace UnityEngine
{
    public class BoxCollider : Component
    {
        internal bool Overlaps(Vector3 center, Vector3 size)
        {
            Vector3 own = transform.position, ownSize = transform.localScale;
            return System.Math.Abs(center.x - own.x) < (size.x + ownSize.x) / 2
                && System.Math.Abs(center.y - own.y) < (size.y + ownSize.y) / 2
                && System.Math.Abs(center.z - own.z) < (size.z + ownSize.z) / 2;
        }
    }

    /// <summary>Each frame moves its object by velocity times the scaled frame time, unless the
    /// move would overlap another box.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public float distance;
        public Transform transform;
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, float distance)
        {
            RaycastHit hit;
            return Raycast(origin, direction, out hit, distance);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            return Raycast(origin, direction, out hitInfo, float.PositiveInfinity);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
        }

        /// <summary>The nearest box of an active object that the ray (a unit direction) meets within
        /// the distance; a box that holds the origin is passed over.</summary>
        static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit { distance = float.PositiveInfinity };
            foreach (GameObject candidate in EngineHost.scene)
            {
                BoxCollider box = candidate.GetComponent<BoxCollider>();
                if (box == null || !candidate.activeInHierarchy) continue;
                Vector3 center = candidate.transform.position, half = candidate.transform.localScale * 0.5f;
                float near = 0, far = distance;
                if (box.Overlaps(origin, new Vector3(0, 0, 0))) continue;
                if (!Slab(origin.x, direction.x, center.x - half.x, center.x + half.x, ref near, ref far)) continue;
                if (!Slab(origin.y, direction.y, center.y - half.y, center.y + half.y, ref near, ref far)) continue;
                if (!Slab(origin.z, direction.z, center.z - half.z, center.z + half.z, ref near, ref far)) continue;
                if (near < hitInfo.distance) hitInfo = new RaycastHit { distance = near, transform = candidate.transform };
            }
            return hitInfo.transform != null;
        }

        /// <summary>Narrows [near, far] to the part of the ray inside one pair of faces.</summary>
        static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
        {
            if (direction == 0) return origin > min && origin < max;
            float enter = (min - origin) / direction, exit = (max - origin) / direction;
            if (enter > exit) { float swap = enter; enter = exit; exit = swap; }
            near = System.Math.Max(near, enter);
            far = System.Math.Min(far, exit);
            return near <= far;
        }
    }
}
