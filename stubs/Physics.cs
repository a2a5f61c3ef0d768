// Stand-in for the Unity engine's physics: Rigidbody integration and forces, box colliders that
// report overlaps as trigger and collision messages, and wheel colliders that keep their settings.
// No gravity and no collision response: bodies move by their velocity, nothing pushes them apart.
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
        bool kinematic;
        internal Vector3 force;

        public bool isKinematic
        {
            get { return kinematic; }
            set { kinematic = value; if (value) { velocity = Vector3.zero; angularVelocity = Vector3.zero; } }
        }

        public Vector3 position { get { return transform.position; } set { transform.position = value; } }

        public void AddForce(Vector3 f) { force = force + f; }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }

        internal void Integrate(float dt)
        {
            if (kinematic) { force = Vector3.zero; return; }
            velocity = velocity + force / mass * dt;
            force = Vector3.zero;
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

    /// <summary>An axis-aligned box: center and size scaled by the object's scale, not rotated.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        internal bool Overlaps(BoxCollider o)
        {
            Vector3 a = transform.position + Vector3.Scale(center, transform.lossyScale), b = o.transform.position + Vector3.Scale(o.center, o.transform.lossyScale);
            Vector3 ha = Vector3.Scale(size, transform.lossyScale) / 2f, hb = Vector3.Scale(o.size, o.transform.lossyScale) / 2f;
            return Math.Abs(a.x - b.x) <= Math.Abs(ha.x) + Math.Abs(hb.x)
                && Math.Abs(a.y - b.y) <= Math.Abs(ha.y) + Math.Abs(hb.y)
                && Math.Abs(a.z - b.z) <= Math.Abs(ha.z) + Math.Abs(hb.z);
        }
    }

    public class MeshCollider : Collider { }

    public class WheelCollider : Collider
    {
        public float motorTorque;
        public float brakeTorque;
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
        public Collider otherCollider;
        public Vector3 point;
    }

    public class Collision
    {
        /// <summary>The object of the collider that was hit.</summary>
        public GameObject gameObject;
        public Collider collider;
        public Rigidbody rigidbody;
        public ContactPoint[] contacts;
        public Transform transform { get { return gameObject.transform; } }
    }

    static class Physics
    {
        static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

        /// <summary>Integrates the bodies, then sends enter, stay and exit messages for the box pairs.</summary>
        internal static void Simulate(List<GameObject> live)
        {
            foreach (GameObject g in live)
                foreach (Rigidbody rb in g.GetComponents<Rigidbody>()) rb.Integrate(Engine.Step);
            List<BoxCollider> boxes = live.SelectMany(g => g.GetComponents<BoxCollider>()).Where(c => c.enabled).ToList();
            HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)>();
            List<Rigidbody> bodies = boxes.Select(c => c.attachedRigidbody).ToList();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider a = boxes[i], b = boxes[j];
                    if (bodies[i] != null && bodies[i] == bodies[j]) continue;
                    if (!a.isTrigger && !b.isTrigger && bodies[i] == null && bodies[j] == null) continue;
                    if (a.Overlaps(b)) now.Add((a, b));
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
        }

        static void Both(Collider a, Collider b, string message) { Send(a, message, b); Send(b, message, a); }

        static Collision Hit(Collider self, Collider other)
        {
            return new Collision
            {
                gameObject = other.gameObject,
                collider = other,
                rigidbody = other.attachedRigidbody,
                contacts = new[] { new ContactPoint { thisCollider = self, otherCollider = other, point = other.transform.position } }
            };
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
