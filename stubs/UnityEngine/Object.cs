// Stand-in for the Unity engine: objects, components and behaviours, written from what Wave's scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        public static void Destroy(Object o)
        {
            if (o)
                Engine.doomed.Add(o);
        }

        public static void DontDestroyOnLoad(GameObject target)
        {
            Engine.scene.Remove(target);
            if (!Engine.kept.Contains(target))
                Engine.kept.Add(target);
        }

        public static T[] FindObjectsOfType<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (GameObject g in Engine.Active())
                foreach (Component c in g.components)
                    if (c is T t)
                        found.Add(t);
            return found.ToArray();
        }

        /// <summary>
        /// This stub makes shallow member-wise copies, so a copy shares arrays, lists and other
        /// reference fields with its original; Unity duplicates serialized field values.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject root = Owner(original);
            GameObject copy = Copy(root, null);
            return original is GameObject ? copy as T : copy.components[root.components.IndexOf(original as Component)] as T;
        }

        /// <summary>
        /// This stub ignores the rotation, while Unity applies it to the copy.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Instantiate(original);
            Owner(copy).transform.position = position;
            return copy;
        }

        static GameObject Owner(Object o)
        {
            return o as GameObject ?? ((Component)o).gameObject;
        }

        static GameObject Copy(GameObject original, Transform parent)
        {
            GameObject copy = (GameObject)original.MemberwiseClone();
            copy.components = new List<Component>();
            foreach (Component c in original.components)
            {
                Component part = (Component)c.MemberwiseClone();
                part.gameObject = copy;
                copy.components.Add(part);
                if (part is MonoBehaviour b)
                {
                    b.started = false;
                    b.routines = new Dictionary<IEnumerator, float>();
                }
            }
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.children = new List<Transform>();
            copy.transform.parentTransform = null;
            if (parent)
                copy.transform.parent = parent;
            Engine.scene.Add(copy);
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, copy.transform);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal bool active = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        internal bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public static GameObject Find(string name)
        {
            return Engine.Active().Find(g => g.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.Active().FindAll(g => g.tag == tag).ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T part = new T();
            part.gameObject = this;
            components.Add(part);
            return part;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T t)
                    return t;
            return null;
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        internal void SendAll(string message, object argument)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b)
                    b.Send(message, argument);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentTransform; }
            // Here null throws and the old parent keeps this child in its list; in Unity null
            // detaches the transform and reparenting removes it from the old parent.
            set
            {
                parentTransform = value;
                value.children.Add(this);
            }
        }

        public void Translate(Vector3 translation)
        {
            position += translation;
        }

        public void Rotate(Vector3 angles)
        {
            eulerAngles += angles;
        }

        public Transform FindChild(string name)
        {
            return children.Find(c => c.name == name);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        internal Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float>();

        /// <summary>
        /// In this stub, a yield other than WaitForSeconds is due at once, so a routine started
        /// from Start or Update advances again in that frame's Resume; Unity waits for the next
        /// frame.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines[routine] = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
            else
                routines.Remove(routine);
        }

        public void StopAllCoroutines()
        {
            routines.Clear();
        }

        internal void Resume()
        {
            foreach (IEnumerator routine in new List<IEnumerator>(routines.Keys))
                if (routines.ContainsKey(routine) && routines[routine] <= Time.time)
                    StartCoroutine(routine);
        }

        internal void Send(string message, params object[] arguments)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(this, arguments);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
