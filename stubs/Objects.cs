// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform. Objects live in the scene that Engine runs; Instantiate clones a
// whole hierarchy, Destroy takes effect at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        internal bool destroyPending;
        string nameValue = "";
        public virtual string name { get { return nameValue; } set { nameValue = value; } }

        static bool IsNull(Object o) { return o is null || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return o is Object other ? this == other : IsNull(this) && o == null; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        /// <summary>
        /// Gives the type name without its namespace, as "Cube (GameObject)", whereas Unity prints
        /// "Cube (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        /// <summary>Clones the hierarchy of original; returns the clone's counterpart of original.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return Cloner.Clone(original);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Cloner.Clone(original, position, rotation);
        }

        /// <summary>Marks obj for destruction at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (!IsNull(obj)) Engine.MarkDestroy(obj);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool isPrefab;
        /// <summary>
        /// Any string can be assigned to the tag in this stub, unlike Unity, whose tag setter
        /// throws for a tag that is not defined in the project's tag list.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool register)
        {
            this.name = name;
            transform = (Transform)Attach(new Transform());
            if (register) Engine.Register(this);
        }

        internal Component Attach(Component c)
        {
            c.gameObjectValue = this;
            components.Add(c);
            return c;
        }

        public bool activeSelf { get { return activeSelfValue; } }
        public bool activeInHierarchy
        {
            get { return activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Turning an object off only stores the flag in this stub, whereas Unity also calls
            // OnDisable on the enabled behaviours of the object and of its active children.
            activeSelfValue = value;
            if (value && activeInHierarchy) Engine.Activated(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component c = Attach((Component)Activator.CreateInstance(componentType));
            Engine.Added(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (!c.destroyed && c is T t) return t;
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            List<T> list = new List<T>();
            foreach (Component c in components)
                if (!c.destroyed && c is T t) list.Add(t);
            return list.ToArray();
        }

        /// <summary>The object itself first, then its active children, depth first.</summary>
        public T GetComponentInChildren<T>() where T : class
        {
            T own = GetComponent<T>();
            if (own != null) return own;
            foreach (Transform child in transform)
            {
                if (!child.gameObject.activeSelf) continue;
                T found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return null;
        }

        internal IEnumerable<GameObject> SelfAndDescendants()
        {
            yield return this;
            foreach (Transform child in transform.children.ToArray())
                foreach (GameObject g in child.gameObject.SelfAndDescendants())
                    yield return g;
        }
    }

    public class Component : Object
    {
        internal GameObject gameObjectValue;
        public GameObject gameObject { get { return gameObjectValue; } }
        public Transform transform { get { return gameObjectValue.transform; } }
        public string tag { get { return gameObjectValue.tag; } set { gameObjectValue.tag = value; } }
        public override string name { get { return gameObjectValue.name; } set { gameObjectValue.name = value; } }
        public T GetComponent<T>() where T : class { return gameObjectValue.GetComponent<T>(); }
        public T GetComponentInChildren<T>() where T : class { return gameObjectValue.GetComponentInChildren<T>(); }
        /// <summary>
        /// As with Object, the type name here has no namespace, unlike Unity's output.
        /// </summary>
        public override string ToString() { return gameObjectValue.name + " (" + GetType().Name + ")"; }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field in this stub, so switching it calls neither OnEnable nor OnDisable, unlike
        /// Unity's enabled property, which does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// Holds one required type per attribute in this stub, whereas Unity's attribute can also
        /// take two or three types in one declaration.
        /// </summary>
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentValue;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return parentValue; } set { SetParent(value, true); } }

        /// <summary>Attaches to p; with worldPositionStays the world pose is kept, else the local one.</summary>
        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            Vector3 pos = position; Quaternion rot = rotation;
            if (parentValue != null) parentValue.children.Remove(this);
            parentValue = p;
            if (p != null) p.children.Add(this);
            // Only position and rotation are restored and localScale is left as it was, whereas
            // Unity also adjusts the local scale to keep the world scale when worldPositionStays
            // is true.
            if (worldPositionStays) { position = pos; rotation = rot; }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        /// <summary>A child by name, or a path of names separated by '/'.</summary>
        public Transform FindChild(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.children)
                    if (c.gameObject.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }
        public Transform Find(string name) { return FindChild(name); }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentValue != null ? parentValue.TransformPoint(local) : local;
        }

        public Vector3 InverseTransformPoint(Vector3 w)
        {
            Vector3 inParent = parentValue != null ? parentValue.InverseTransformPoint(w) : w;
            Vector3 v = Quaternion.Inverse(localRotation) * (inParent - localPosition);
            return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
        }

        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        public Vector3 position
        {
            get { return parentValue != null ? parentValue.TransformPoint(localPosition) : localPosition; }
            set { localPosition = parentValue != null ? parentValue.InverseTransformPoint(value) : value; }
        }

        public Quaternion rotation
        {
            get { return parentValue != null ? parentValue.rotation * localRotation : localRotation; }
            set
            {
                if (value.x * value.x + value.y * value.y + value.z * value.z + value.w * value.w < 1e-12f) value = Quaternion.identity;
                localRotation = parentValue != null ? Quaternion.Inverse(parentValue.rotation) * value : value;
            }
        }

        public Vector3 lossyScale
        {
            get { return parentValue != null ? Vector3.Scale(parentValue.lossyScale, localScale) : localScale; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        /// <summary>Turns in local space by Euler angles, in degrees.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }
        public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }

        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d.magnitude > 1e-6f) rotation = Quaternion.LookRotation(d, Vector3.up);
        }
    }

    /// <summary>Copies a hierarchy the way the engine's Instantiate does: the serialized fields of each
    /// component (its public fields), with references into the original remapped to the clone.</summary>
    static class Cloner
    {
        public static T Clone<T>(T original, Vector3? position = null, Quaternion? rotation = null) where T : Object
        {
            GameObject root = original is GameObject g ? g : ((Component)(Object)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<GameObject> made = new List<GameObject>();
            GameObject copy = CopyTree(root, null, map, made);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component src) CopyFields(src, (Component)pair.Value, map);
            copy.transform.localPosition = position ?? root.transform.position;
            copy.transform.localRotation = rotation ?? root.transform.rotation;
            copy.transform.localScale = root.transform.lossyScale;
            copy.name = root.name + "(Clone)";
            Engine.Spawned(made);
            return (T)map[original];
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<GameObject> made)
        {
            GameObject dst = new GameObject(src.name, false);
            dst.tag = src.tag;
            dst.activeSelfValue = src.activeSelfValue;
            map[src] = dst;
            map[src.transform] = dst.transform;
            made.Add(dst);
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                dst.Attach(n);
                map[c] = n;
            }
            dst.transform.localPosition = src.transform.localPosition;
            dst.transform.localRotation = src.transform.localRotation;
            dst.transform.localScale = src.transform.localScale;
            if (parent != null) dst.transform.SetParent(parent, false);
            foreach (Transform child in src.transform.children)
                CopyTree(child.gameObject, dst.transform, map, made);
            return dst;
        }

        static readonly Assembly engine = typeof(Object).Assembly;

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            if (src is Transform) return;
            for (Type t = src.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool stub = t.Assembly == engine;
                    if (stub && (f.Name == "awoken" || f.Name == "started")) continue;
                    // Private fields of the game's own components are skipped even when marked
                    // SerializeField, and public ones are copied even when marked NonSerialized,
                    // unlike Unity's Instantiate, which follows those attributes.
                    if (!stub && !f.IsPublic) continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), map));
                }
            }
        }

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            if (v == null) return null;
            if (v is Material mat) return mat.Copy();
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            // Other values, lists and arrays included, are shared by reference between the
            // original and the clone, whereas Unity's serializing copy gives the clone its own
            // lists and arrays.
            return v;
        }
    }
}
