// Stand-in for the Unity engine: GameObject and the component classes, as far as the scripts in src/ use them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        internal readonly List<Component> Components = new List<Component>();
        bool active = true;

        public string name;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public bool activeSelf => active;
        /// <summary>
        /// Objects have no parents in this stub, so this is just the object's own flag. In Unity it
        /// is also false under any inactive parent.
        /// </summary>
        public bool activeInHierarchy => active;

        internal List<MonoBehaviour> Scripts => Components.OfType<MonoBehaviour>().ToList();

        /// <summary>
        /// Here activation sends Awake once and deactivation stops coroutines. Unlike Unity, which
        /// calls OnEnable and OnDisable on each change, neither is sent.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            foreach (MonoBehaviour script in Scripts)
            {
                if (value)
                {
                    script.WakeUp();
                }
                else
                {
                    script.StopAllCoroutines();
                }
            }
        }

        /// <summary>
        /// Adding a RectTransform turns the object into a UI object: it replaces the Transform.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            if (component is Transform replacement)
            {
                Components.Remove(transform);
                transform = replacement;
            }
            Components.Add(component);
            (component as MonoBehaviour)?.WakeUp();
            return component;
        }

        public T GetComponent<T>() => Components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Calls the method of that name on every script of an active object, enabled or not.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (active)
            {
                foreach (MonoBehaviour script in Scripts)
                {
                    script.Call(methodName, value);
                }
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool Awoken;
        internal bool Started;

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Call(methodName));

        public void StopAllCoroutines() => Engine.StopCoroutines(this);

        public static void print(object message) => Debug.Log(message);

        internal void WakeUp()
        {
            if (!Awoken && gameObject.activeInHierarchy)
            {
                Awoken = true;
                Call("Awake");
            }
        }

        /// <summary>
        /// Finds a message method by name at any access level, with or without its one parameter.
        /// </summary>
        internal object Call(string methodName, object value = null)
        {
            for (System.Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
                if (method != null)
                {
                    object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
                    return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
                }
            }
            return null;
        }
    }
}
