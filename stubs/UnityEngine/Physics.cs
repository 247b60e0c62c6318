// Stand-in for Unity's physics API (Rigidbody, colliders, Physics, LayerMask): it keeps the state
// that the scripts set and answers ray and line casts against collider boxes and spheres. Nothing
// moves or collides by itself: the host sends the contacts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force, Impulse }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
        FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    public enum PhysicMaterialCombine { Average, Minimum, Multiply, Maximum }

    public class PhysicMaterial : Object
    {
        public float dynamicFriction = 0.6f, staticFriction = 0.6f;
        public PhysicMaterialCombine frictionCombine;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public float mass { get; set; } = 1;
        public RigidbodyConstraints constraints { get; set; }
        public bool detectCollisions { get; set; } = true;
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }

        Vector3 Change(Vector3 f, ForceMode mode) => mode == ForceMode.Impulse ? f / mass : f * Time.fixedDeltaTime / mass;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) => velocity += Change(force, mode);
        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddForce(new Vector3(x, y, z), mode);
        public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) => angularVelocity += Change(torque, mode);
        public void AddTorque(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddTorque(new Vector3(x, y, z), mode);
        public void WakeUp() { }
    }

    public abstract class Collider : Component
    {
        PhysicMaterial physicMaterial;
        public bool enabled { get; set; } = true;
        public PhysicMaterial material { get => physicMaterial ??= new PhysicMaterial(); set => physicMaterial = value; }

        /// <summary>Distance along the ray to where it enters this collider, or null.</summary>
        internal abstract float? Enter(Ray ray);

        public bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            var t = enabled ? Enter(ray) : null;
            if (t == null || t > maxDistance) return false;
            hit = new RaycastHit { collider = this, distance = t.Value, point = ray.origin + ray.direction * t.Value };
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;

        internal override float? Enter(Ray ray)
        {
            var half = Vector3.Scale(size, transform.localScale) / 2;
            var c = transform.position;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            float[] o = { ray.origin.x - c.x, ray.origin.y - c.y, ray.origin.z - c.z };
            float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] h = { Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z) };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f)
                {
                    if (Math.Abs(o[i]) > h[i]) return null;
                    continue;
                }
                float t1 = (-h[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far && near >= 0 ? near : null;
        }
    }

    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;

        internal override float? Enter(Ray ray)
        {
            var s = transform.localScale;
            float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            var o = ray.origin - transform.position;
            float b = o.x * ray.direction.x + o.y * ray.direction.y + o.z * ray.direction.z;
            float disc = b * b - (o.x * o.x + o.y * o.y + o.z * o.z - r * r);
            if (disc < 0) return null;
            float t = -b - (float)Math.Sqrt(disc);
            return t >= 0 ? t : null;
        }
    }

    public class Collision
    {
        public Collider collider;
        public Collision(Collider collider) { this.collider = collider; }
        public GameObject gameObject => collider.gameObject;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        /// <summary>The nearest enabled collider on a masked layer between start and end.</summary>
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit, int layerMask)
        {
            var ray = new Ray(start, end - start);
            float length = Vector3.Distance(start, end);
            hit = default;
            float best = float.PositiveInfinity;
            foreach (var c in Host.objects.Where(o => o.activeInHierarchy && (layerMask & 1 << o.layer) != 0)
                         .SelectMany(o => o.GetComponents(typeof(Collider))).Cast<Collider>())
                if (c.Raycast(ray, out var h, length) && h.distance < best)
                {
                    best = h.distance;
                    hit = h;
                }
            return hit.collider != null;
        }
    }

    public static class LayerMask
    {
        static readonly Dictionary<string, int> layers = new Dictionary<string, int>
        {
            ["Default"] = 0, ["TransparentFX"] = 1, ["Ignore Raycast"] = 2, ["Water"] = 4, ["UI"] = 5,
            ["Neodvisen"] = 8
        };

        public static int NameToLayer(string layerName) => layers.TryGetValue(layerName, out var l) ? l : -1;
    }
}
