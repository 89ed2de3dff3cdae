// Stand-in for Unity's physics (UnityEngine.Physics, Collider kinds, Rigidbody, Collision):
// colliders give world bounds, each step overlapping pairs (one with a Rigidbody) raise the trigger
// or collision messages, Rigidbody integrates velocity. No gravity by default, no collision response.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Rigidbody attachedRigidbody => transform.GetComponentInParent<Rigidbody>();
        public Bounds bounds => WorldBounds();
        protected virtual Bounds LocalBounds() => new Bounds(Vector3.zero, Vector3.one);

        internal virtual Bounds WorldBounds()
        {
            var local = LocalBounds();
            var b = new Bounds(transform.TransformPoint(local.center), Vector3.zero);
            for (int i = 0; i < 8; i++)
            {
                var corner = local.center + Vector3.Scale(local.extents, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
                b.Encapsulate(transform.TransformPoint(corner));
            }
            return b;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        protected override Bounds LocalBounds() => new Bounds(center, size);
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        internal float WorldRadius { get { var s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
        internal override Bounds WorldBounds() => new Bounds(transform.TransformPoint(center), Vector3.one * (2 * WorldRadius));
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float height = 2f;
        public int direction = 1;
        protected override Bounds LocalBounds()
        {
            var size = Vector3.one * (2 * radius);
            size[direction] = Math.Max(height, 2 * radius);
            return new Bounds(center, size);
        }
    }

    /// <summary>Taken as a unit box scaled by its transform (the mesh's bounds).</summary>
    public class MeshCollider : Collider { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float mass = 1f;
        public float drag;
        public float angularDrag = 0.05f;
        public bool isKinematic;
        public bool useGravity = true;
        public RigidbodyConstraints constraints;
        bool sleeping;

        public void WakeUp() => sleeping = false;

        public void AddForce(Vector3 force) => AddForce(force, ForceMode.Force);
        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z), ForceMode.Force);
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (isKinematic) return;
            sleeping = false;
            switch (mode)
            {
                case ForceMode.Force: velocity += force / mass * Time.fixedDeltaTime; break;
                case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: velocity += force / mass; break;
                default: velocity += force; break;
            }
        }
        public void AddRelativeForce(Vector3 force) => AddForce(transform.TransformDirection(force), ForceMode.Force);
        public void AddRelativeForce(float x, float y, float z) => AddRelativeForce(new Vector3(x, y, z));
        public void AddRelativeForce(float x, float y, float z, ForceMode mode) => AddRelativeForce(new Vector3(x, y, z), mode);
        public void AddRelativeForce(Vector3 force, ForceMode mode) => AddForce(transform.TransformDirection(force), mode);

        internal void Integrate(float dt)
        {
            if (isKinematic) return;
            if (useGravity) velocity += Physics.gravity * dt;
            if (drag > 0) velocity *= Math.Max(0f, 1f - drag * dt);
            if ((constraints & RigidbodyConstraints.FreezePosition) != 0)
                velocity = new Vector3((constraints & RigidbodyConstraints.FreezePositionX) != 0 ? 0 : velocity.x,
                    (constraints & RigidbodyConstraints.FreezePositionY) != 0 ? 0 : velocity.y,
                    (constraints & RigidbodyConstraints.FreezePositionZ) != 0 ? 0 : velocity.z);
            transform.position += velocity * dt;
            if ((constraints & RigidbodyConstraints.FreezeRotation) == RigidbodyConstraints.FreezeRotation) return;
            if (angularDrag > 0) angularVelocity *= Math.Max(0f, 1f - angularDrag * dt);
            if (angularVelocity.sqrMagnitude > 1e-12f)
                transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
        }
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16,
        FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
        public Vector3 relativeVelocity { get; internal set; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public static Vector3 gravity = Vector3.zero;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset() => touching.Clear();

        static IEnumerable<Collider> LiveColliders() =>
            Engine.Objects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled);

        internal static void Step(float dt)
        {
            foreach (var rb in Engine.Objects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Rigidbody>()).ToList())
                rb.Integrate(dt);

            var colliders = LiveColliders().ToList();
            var bodies = colliders.Select(c => c.attachedRigidbody).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    Rigidbody ra = bodies[i], rb = bodies[j];
                    if (ra == null && rb == null) continue;
                    if (ra != null && ra == rb) continue;
                    if (Overlap(a, b)) now.Add((a, b));
                }
            foreach (var pair in now)
                Raise(pair, touching.Contains(pair) ? "Stay" : "Enter");
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToList())
                if (Alive(pair.Item1) && Alive(pair.Item2)) Raise(pair, "Exit");
            touching = now;
        }

        static bool Alive(Collider c) => c && c.enabled && c.gameObject.activeInHierarchy;

        static bool Overlap(Collider a, Collider b)
        {
            if (a is SphereCollider sa && b is SphereCollider sb)
            {
                var r = sa.WorldRadius + sb.WorldRadius;
                return (sa.bounds.center - sb.bounds.center).sqrMagnitude <= r * r;
            }
            return a.bounds.Intersects(b.bounds);
        }

        static void Raise((Collider a, Collider b) pair, string phase)
        {
            if (!Alive(pair.a) || !Alive(pair.b)) return;
            var trigger = pair.a.isTrigger || pair.b.isTrigger;
            Deliver(pair.a, pair.b, trigger, phase);
            if (Alive(pair.a) && Alive(pair.b)) Deliver(pair.b, pair.a, trigger, phase);
        }

        static void Deliver(Collider self, Collider other, bool trigger, string phase)
        {
            object arg = trigger ? other : (object)new Collision { collider = other, relativeVelocity = (other.attachedRigidbody?.velocity ?? Vector3.zero) - (self.attachedRigidbody?.velocity ?? Vector3.zero) };
            var name = (trigger ? "OnTrigger" : "OnCollision") + phase;
            Engine.Message(self.gameObject, name, arg, true);
            var rbObject = self.attachedRigidbody?.gameObject;
            if (rbObject != null && rbObject != self.gameObject && rbObject.activeInHierarchy) Engine.Message(rbObject, name, arg, true);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction) => Raycast(origin, direction, out _, float.PositiveInfinity);
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) => Raycast(origin, direction, out _, maxDistance);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) => Raycast(origin, direction, out hitInfo, float.PositiveInfinity);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask = DefaultRaycastLayers) =>
            Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, float.PositiveInfinity);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = default;
            var best = float.PositiveInfinity;
            foreach (var c in LiveColliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                if (c.bounds.IntersectRay(ray, out var d) && d <= maxDistance && d < best)
                {
                    best = d;
                    hitInfo = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d), normal = -ray.direction };
                }
            }
            return hitInfo.collider != null;
        }
    }
}
