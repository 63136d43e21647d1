// Stand-in for Unity: raycasts against capsule colliders, Rigidbody state and the main camera.
using System;
using System.Linq;

namespace UnityEngine
{
    public static class Physics
    {
        /// <summary>The nearest enabled collider on an active object along the ray; a ray that starts inside a collider does not hit it.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float nearest = float.MaxValue;
            Vector3 d = direction.normalized;
            // This stub tries every active object with no layer filter, unlike Unity, whose
            // default mask leaves out the Ignore Raycast layer.
            foreach (GameObject go in Host.objects.Where(o => o.activeInHierarchy))
            {
                foreach (Collider c in go.components.OfType<Collider>().Where(c => c.enabled))
                {
                    float t = c.Intersect(origin, d);
                    if (t >= 0f && t < nearest)
                    {
                        nearest = t;
                        hitInfo = new RaycastHit { collider = c, point = origin + d * t };
                    }
                }
            }
            return nearest < float.MaxValue;
        }
    }

    /// <summary>
    /// This stub holds only collider and point, while Unity's RaycastHit also gives distance,
    /// normal, transform and more.
    /// </summary>
    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
    }

    public abstract class Collider : Component
    {
        public bool enabled = true;

        /// <summary>The distance along the unit direction d to where the ray enters, or -1.</summary>
        internal abstract float Intersect(Vector3 o, Vector3 d);

        internal static float Sphere(Vector3 o, Vector3 d, Vector3 center, float radius)
        {
            Vector3 oc = o - center;
            float b = Vector3.Dot(oc, d), c = oc.sqrMagnitude - radius * radius, h = b * b - c;
            if (c <= 0f || h < 0f) return -1f;
            float t = -b - (float)Math.Sqrt(h);
            return t >= 0f ? t : -1f;
        }
    }

    /// <summary>A capsule standing along the transform's up axis, centred on the transform.</summary>
    public class CapsuleCollider : Collider
    {
        public float radius = 0.5f;
        public float height = 2f;

        internal override float Intersect(Vector3 o, Vector3 d)
        {
            Vector3 half = transform.rotation * Vector3.up * Math.Max(0f, height / 2f - radius);
            Vector3 a = transform.position - half, ba = half * 2f, oa = o - a;
            float baba = Vector3.Dot(ba, ba);
            float along = baba > 0f ? Mathf.Clamp01(Vector3.Dot(oa, ba) / baba) : 0f;
            if ((oa - ba * along).sqrMagnitude <= radius * radius) return -1f;
            if (baba > 0f)
            {
                float bard = Vector3.Dot(ba, d), baoa = Vector3.Dot(ba, oa);
                float k2 = baba - bard * bard, k1 = baba * Vector3.Dot(d, oa) - baoa * bard;
                float k0 = baba * oa.sqrMagnitude - baoa * baoa - radius * radius * baba, h = k1 * k1 - k2 * k0;
                if (k2 > 1e-6f && h >= 0f)
                {
                    float t = (-k1 - (float)Math.Sqrt(h)) / k2, y = baoa + t * bard;
                    if (y > 0f && y < baba) return t >= 0f ? t : -1f;
                }
            }
            float t1 = Sphere(o, d, a, radius), t2 = Sphere(o, d, a + ba, radius);
            return t1 < 0f ? t2 : t2 < 0f ? t1 : Math.Min(t1, t2);
        }
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64
    }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
        public bool isKinematic;
    }

    /// <summary>
    /// Here main takes the Camera on the tagged object without checking that the camera is enabled,
    /// unlike Unity, which gives only an enabled camera tagged MainCamera.
    /// </summary>
    public class Camera : Behaviour
    {
        /// <summary>The camera on the active object tagged MainCamera.</summary>
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
    }
}
