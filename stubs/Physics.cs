// Stand-in for the Unity engine's physics: Rigidbody integration, forces and gravity, box colliders
// that report overlaps as trigger and collision messages and whose solid boxes push bodies apart,
// and wheels that turn a grounded body by their steering angle. No friction, bounce or box rotation.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public float mass = 1f;
        public Vector3 velocity;
        /// <summary>Radians per second.</summary>
        public Vector3 angularVelocity;
        public bool useGravity = true;
        bool kinematic;
        internal Vector3 force;
        /// <summary>Pushed upwards by a solid box in the last step: standing on something.</summary>
        internal bool grounded;

        public bool isKinematic
        {
            get { return kinematic; }
            set { kinematic = value; if (value) { velocity = Vector3.zero; angularVelocity = Vector3.zero; } }
        }

        public Vector3 position { get { return transform.position; } set { transform.position = value; } }

        public void AddForce(Vector3 f) { force = force + f; }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }

        /// <summary>
        /// Moves the body by its forces, gravity and velocity. Standing on something, a body with wheels turns about
        /// world up at (speed along its forward) x tan(mean steering angle) / (distance between its outermost wheels).
        /// </summary>
        internal void Integrate(float dt, List<WheelCollider> wheels)
        {
            if (kinematic) { force = Vector3.zero; return; }
            velocity = velocity + force / mass * dt;
            if (useGravity) velocity.y -= 9.81f * dt;
            force = Vector3.zero;
            if (grounded && wheels.Count > 0)
            {
                Vector3 forward = transform.forward;
                List<float> along = wheels.Select(w => Vector3.Dot(w.transform.position, forward)).ToList();
                float length = along.Max() - along.Min();
                List<WheelCollider> steering = wheels.Where(w => w.steerAngle != 0f).ToList();
                float steer = steering.Count > 0 ? steering.Average(w => w.steerAngle) : 0f;
                if (length > 0f)
                    angularVelocity.y = Vector3.Dot(velocity, forward) * (float)Math.Tan(steer * Math.PI / 180.0) / length;
            }
            transform.position = transform.position + velocity * dt;
            float w = angularVelocity.magnitude;
            if (w > 0f)
                transform.rotation = Quaternion.AngleAxis(w * dt * 180f / (float)Math.PI, angularVelocity) * transform.rotation;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        /// <summary>The Rigidbody on this object or the nearest parent.</summary>
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody rb = t.gameObject.GetComponent<Rigidbody>();
                    if (rb != null) return rb;
                }
                return null;
            }
        }
    }

    /// <summary>An axis-aligned box about the object's position: size scaled by the object's scale, not rotated.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;

        /// <summary>The world centre's x, y, z, then the half sizes.</summary>
        internal float[] Bounds()
        {
            Vector3 c = transform.position, h = Vector3.Scale(size, transform.lossyScale) / 2f;
            return new[] { c.x, c.y, c.z, Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z) };
        }
    }

    public class WheelCollider : Collider
    {
        public float motorTorque;
        public float steerAngle;

        /// <summary>The wheel's position, and its rotation turned by the steering angle.</summary>
        public void GetWorldPose(out Vector3 pos, out Quaternion quat)
        {
            pos = transform.position;
            quat = transform.rotation * Quaternion.Euler(0f, steerAngle, 0f);
        }
    }

    public struct ContactPoint
    {
        public Collider thisCollider;
    }

    public class Collision
    {
        /// <summary>The object of the collider that was hit.</summary>
        public GameObject gameObject;
        public ContactPoint[] contacts;
    }

    static class Physics
    {
        static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

        /// <summary>Integrates the bodies, sends enter, stay and exit messages for the box pairs, then pushes solid boxes apart.</summary>
        internal static void Simulate(List<GameObject> live)
        {
            ILookup<Rigidbody, WheelCollider> wheels = live.SelectMany(g => g.GetComponents<WheelCollider>()).ToLookup(w => w.attachedRigidbody);
            foreach (Rigidbody rb in live.SelectMany(g => g.GetComponents<Rigidbody>()).ToList())
            {
                rb.Integrate(Engine.Step, wheels[rb].ToList());
                rb.grounded = false;
            }
            List<BoxCollider> boxes = live.SelectMany(g => g.GetComponents<BoxCollider>()).Where(c => c.enabled).ToList();
            HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)>();
            List<Rigidbody> bodies = boxes.Select(c => c.attachedRigidbody).ToList();
            List<float[]> bounds = boxes.Select(c => c.Bounds()).ToList();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider a = boxes[i], b = boxes[j];
                    if (bodies[i] != null && bodies[i] == bodies[j]) continue;
                    if (!a.isTrigger && !b.isTrigger && bodies[i] == null && bodies[j] == null) continue;
                    if (Overlap(bounds[i], bounds[j], out _) >= 0f) now.Add((a, b));
                }
            foreach ((BoxCollider a, BoxCollider b) in now)
            {
                if (a.destroyed || b.destroyed) continue;
                bool trigger = a.isTrigger || b.isTrigger;
                bool entered = !touching.Contains((a, b));
                if (trigger) Both(a, b, entered ? "OnTriggerEnter" : "OnTriggerStay");
                else if (entered) { Send(a, "OnCollisionEnter", Hit(a, b)); Send(b, "OnCollisionEnter", Hit(b, a)); }
            }
            foreach ((BoxCollider a, BoxCollider b) in touching)
                if (!now.Contains((a, b)) && (a.isTrigger || b.isTrigger) && !a.destroyed && !b.destroyed)
                    Both(a, b, "OnTriggerExit");
            touching = now;
            PushApart(boxes.Where(c => !c.isTrigger && !c.destroyed).ToList());
        }

        /// <summary>
        /// Pushes each overlapping pair of solid boxes of different objects apart along the axis of least overlap, in
        /// inverse proportion to their masses, on the positions as the earlier pushes left them, and stops each one's
        /// velocity into the other along that axis. A body pushed upwards is grounded.
        /// </summary>
        static void PushApart(List<BoxCollider> solid)
        {
            List<Rigidbody> bodies = solid.Select(Movable).ToList();
            List<float[]> bounds = solid.Select(c => c.Bounds()).ToList();
            for (int i = 0; i < solid.Count; i++)
                for (int j = i + 1; j < solid.Count; j++)
                {
                    // Two fixed boxes, or two boxes of one body, never push.
                    Rigidbody ra = bodies[i], rb = bodies[j];
                    if (ra == rb) continue;
                    float[] a = bounds[i], b = bounds[j];
                    float least = Overlap(a, b, out int axis);
                    if (least <= 0f) continue;
                    float side = a[axis] >= b[axis] ? 1f : -1f;
                    float wa = ra == null ? 0f : 1f / ra.mass, wb = rb == null ? 0f : 1f / rb.mass;
                    Vector3 normal = axis == 0 ? Vector3.right : axis == 1 ? Vector3.up : Vector3.forward;
                    if (ra != null) Push(ra, normal * side, least * wa / (wa + wb));
                    if (rb != null) Push(rb, normal * -side, least * wb / (wa + wb));
                    for (int k = 0; k < solid.Count; k++)
                        if (bodies[k] != null && (bodies[k] == ra || bodies[k] == rb)) bounds[k] = solid[k].Bounds();
                }
        }

        /// <summary>The least overlap of two boxes' bounds over the three axes, and that axis: negative when they are apart.</summary>
        static float Overlap(float[] a, float[] b, out int axis)
        {
            float least = float.MaxValue;
            axis = 0;
            for (int k = 0; k < 3; k++)
            {
                float overlap = a[k + 3] + b[k + 3] - Math.Abs(a[k] - b[k]);
                if (overlap < least) { least = overlap; axis = k; }
            }
            return least;
        }

        /// <summary>Moves the body by distance along the unit direction, stopping its velocity against it.</summary>
        static void Push(Rigidbody body, Vector3 direction, float distance)
        {
            body.transform.position = body.transform.position + direction * distance;
            float into = Vector3.Dot(body.velocity, direction);
            if (into < 0f) body.velocity = body.velocity - direction * into;
            if (direction.y > 0f) body.grounded = true;
        }

        static Rigidbody Movable(Collider c)
        {
            Rigidbody rb = c.attachedRigidbody;
            return rb != null && !rb.isKinematic ? rb : null;
        }

        static void Both(Collider a, Collider b, string message) { Send(a, message, b); Send(b, message, a); }

        static Collision Hit(Collider self, Collider other)
        {
            return new Collision { gameObject = other.gameObject, contacts = new[] { new ContactPoint { thisCollider = self } } };
        }

        /// <summary>To the collider's object, and to its Rigidbody's object when that is another one.</summary>
        static void Send(Collider c, string message, object arg)
        {
            if (c.destroyed || c.gameObject.destroyed) return;
            Engine.SendMessage(c.gameObject, message, arg);
            Rigidbody rb = c.attachedRigidbody;
            if (rb != null && rb.gameObject != c.gameObject) Engine.SendMessage(rb.gameObject, message, arg);
        }
    }
}
