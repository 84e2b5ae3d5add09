// A stand-in for the Unity engine, not Unity's code: the objects, components and behaviours that
// the scripts in src/ use. Engine.cs runs their lifecycle.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Takes effect at the end of the frame; until then the object stays in its parent.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            Engine.Destroy(obj);
        }

        public static void DontDestroyOnLoad(GameObject obj)
        {
            obj.kept = true;
        }

        /// <summary>
        /// A copy of the prefab and its children under parent, its components with their
        /// serialized values.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            return Engine.Instantiate(original, parent);
        }
    }

    public sealed class GameObject : Object
    {
        public string name;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        /// <summary>
        /// A new object is a root of the scene being built.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.roots.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; internal set; } = true;
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Lifecycle calls wait until the scene being built is loaded.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(System.Type type)
        {
            // As in Unity, an exception from the constructor is logged and the component is kept
            // with the fields set before it.
            Component component = (Component)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
            Application.constructing = true;
            try
            {
                type.GetConstructor(System.Type.EmptyTypes).Invoke(component, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                System.Console.Error.WriteLine(e.InnerException);
            }
            finally
            {
                Application.constructing = false;
            }
            component.gameObject = this;
            Engine.FillSerialized(component);
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public void SetActive(bool value)
        {
            Engine.SetActive(this, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            Detach();
            parent = newParent;
            newParent.children.Add(this);
        }

        /// <summary>
        /// Takes the object out of its parent, or out of the scene's roots.
        /// </summary>
        internal void Detach()
        {
            if (parent != null)
            {
                parent.children.Remove(this);
            }
            else
            {
                Engine.roots.Remove(gameObject);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        /// <summary>
        /// Runs the routine to its first yield at once; it stops with its object.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }
    }
}
