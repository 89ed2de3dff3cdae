// Stand-in for Unity's physics (UnityEngine.Physics, Collider kinds, Rigidbody, Collision):
// colliders give world bounds, each step overlapping pairs (one with a Rigidbody) raise the trigger
// or collision messages, Rigidbody integrates velocity. No gravity, no collision response.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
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

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;

        /// <summary>
        /// Empty in this stub, while in Unity this wakes a sleeping Rigidbody.
        /// </summary>
        public void WakeUp() { }

        /// <summary>A force over one fixed step (ForceMode.Force, unit mass).</summary>
        public void AddForce(Vector3 force)
        {
            if (!isKinematic) velocity += force * Time.fixedDeltaTime;
        }
        public void AddRelativeForce(float x, float y, float z) => AddForce(transform.TransformDirection(new Vector3(x, y, z)));

        internal void Integrate(float dt)
        {
            if (!isKinematic) transform.position += velocity * dt;
        }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
        public float distance { get; internal set; }
    }

    public static class Physics
    {
        const int DefaultRaycastLayers = -5; // all layers but 2, Ignore Raycast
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
                    // Any Rigidbody lets a pair through here, kinematic or not, while Unity sends
                    // collision messages only when at least one body is not kinematic.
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
            // Every pair other than two spheres is tested on axis-aligned world bounds, so a
            // sphere against a box, or a rotated box, can touch here where Unity's exact shapes
            // would not.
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
            object arg = trigger ? other : new Collision { collider = other };
            var name = (trigger ? "OnTrigger" : "OnCollision") + phase;
            Engine.Message(self.gameObject, name, arg, true);
            var rbObject = self.attachedRigidbody?.gameObject;
            if (rbObject != null && rbObject != self.gameObject && rbObject.activeInHierarchy) Engine.Message(rbObject, name, arg, true);
        }

        /// <summary>The nearest live collider on the ray (not on layer 2, Ignore Raycast).</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = default;
            var best = float.PositiveInfinity;
            foreach (var c in LiveColliders())
            {
                if ((DefaultRaycastLayers & (1 << c.gameObject.layer)) == 0) continue;
                // The ray is tested against the axis-aligned world bounds, so a SphereCollider or
                // rotated BoxCollider is hit on its enclosing box rather than its true shape as in
                // Unity.
                if (c.bounds.IntersectRay(new Ray(origin, direction), out var d) && d < best)
                {
                    best = d;
                    hitInfo = new RaycastHit { collider = c, distance = d };
                }
            }
            return hitInfo.collider != null;
        }
    }
}
