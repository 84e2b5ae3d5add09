// A stand-in for the Unity engine, not Unity's code: the host's side of it. It holds the scene's
// objects, calls the behaviours' Awake, OnEnable, Start and Update as Unity does, runs coroutines,
// and destroys objects and loads scenes at the end of a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        private static readonly List<GameObject> toDestroy = new List<GameObject>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        private static (string name, Action build)[] scenes;
        private static int? sceneToLoad;
        private static bool building;

        public static string activeScene { get; private set; }
        public static bool quitRequested { get; internal set; }

        /// <summary>
        /// Starts afresh with the scenes in build order and loads scene 0.
        /// </summary>
        public static void Start(params (string name, Action build)[] buildScenes)
        {
            roots.Clear();
            toDestroy.Clear();
            routines.Clear();
            sceneToLoad = null;
            quitRequested = false;
            scenes = buildScenes;
            Load(0);
        }

        /// <summary>
        /// Takes a prefab out of the scene: it is an asset, only copied by Instantiate.
        /// </summary>
        public static void Prefab(GameObject prefab)
        {
            roots.Remove(prefab);
        }

        /// <summary>
        /// The active objects of the scene, parents before their children.
        /// </summary>
        public static List<GameObject> ActiveObjects()
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject root in roots)
            {
                Collect(root, found);
            }
            return found;
        }

        /// <summary>
        /// One frame: the Start calls that are due, Update, the coroutines that are due, then the
        /// end of the frame. Returns whether anything started, was destroyed or was loaded.
        /// </summary>
        public static bool RunFrame()
        {
            if (quitRequested)
            {
                return false;
            }
            bool changed = false;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    changed = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                Call(behaviour, "Update");
            }
            double now = clock.Elapsed.TotalSeconds;
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.resumeAt <= now && routines.Contains(routine))
                {
                    Step(routine);
                }
            }

            while (toDestroy.Count > 0 || sceneToLoad != null)
            {
                changed = true;
                foreach (GameObject obj in toDestroy.ToArray())
                {
                    // Destroying here only detaches the object, and no OnDisable or OnDestroy is
                    // called, unlike Unity, which calls both; the old scene's objects that Load
                    // drops get neither call.
                    obj.transform.Detach();
                }
                toDestroy.Clear();
                if (sceneToLoad is int index)
                {
                    sceneToLoad = null;
                    Load(index);
                }
            }
            routines.RemoveAll(routine => !Alive(routine.owner));
            return changed && !quitRequested;
        }

        internal static void RequestScene(int index)
        {
            if (index < 0 || index >= scenes.Length)
            {
                Console.Error.WriteLine("Scene " + index + " is not in the build");
                return;
            }
            sceneToLoad = index;
        }

        internal static int SceneIndex(string name)
        {
            return Array.FindIndex(scenes, scene => scene.name == name);
        }

        internal static void Destroy(GameObject obj)
        {
            if (!toDestroy.Contains(obj))
            {
                toDestroy.Add(obj);
            }
        }

        internal static void SetActive(GameObject obj, bool value)
        {
            bool wasActive = obj.activeInHierarchy;
            obj.activeSelf = value;
            if (building || !InScene(obj))
            {
                return;
            }
            if (!wasActive && obj.activeInHierarchy)
            {
                Enable(obj);
            }
            else if (wasActive && !obj.activeInHierarchy)
            {
                // Deactivating calls no OnDisable, unlike Unity, which does; here it only drops
                // the coroutines whose owners are no longer alive, as Unity also stops them.
                routines.RemoveAll(routine => !Alive(routine.owner));
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        internal static GameObject Instantiate(GameObject original, Transform parent)
        {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject copy = Clone(original, copies);
            copy.name = original.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in copies)
            {
                if (pair.Key is Component)
                {
                    CopyFields(pair.Key, pair.Value, copies);
                }
            }
            copy.transform.SetParent(parent);
            if (InScene(copy) && copy.activeInHierarchy)
            {
                Enable(copy);
            }
            return copy;
        }

        /// <summary>
        /// As Unity's serializer leaves them: a string field is "", a list or [Serializable] class
        /// field a new one.
        /// </summary>
        internal static void FillSerialized(object target)
        {
            foreach (FieldInfo field in SerializedFields(target.GetType()))
            {
                if (field.FieldType.IsValueType || typeof(Object).IsAssignableFrom(field.FieldType) || field.GetValue(target) != null)
                {
                    continue;
                }
                object value = field.FieldType == typeof(string) ? "" : Activator.CreateInstance(field.FieldType, true);
                FillSerialized(value);
                field.SetValue(target, value);
            }
        }

        private static void Load(int index)
        {
            roots.RemoveAll(root => !root.kept);
            int kept = roots.Count;
            activeScene = scenes[index].name;
            building = true;
            scenes[index].build();
            building = false;
            foreach (GameObject root in roots.GetRange(kept, roots.Count - kept))
            {
                if (root.activeSelf)
                {
                    Enable(root);
                }
            }
        }

        /// <summary>
        /// The object has just become active: Awake (once) then OnEnable, down its children.
        /// </summary>
        private static void Enable(GameObject obj)
        {
            foreach (Component component in obj.components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                {
                    if (!behaviour.awoken)
                    {
                        behaviour.awoken = true;
                        Call(behaviour, "Awake");
                    }
                    Call(behaviour, "OnEnable");
                }
            }
            foreach (Transform child in obj.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    Enable(child.gameObject);
                }
            }
        }

        private static void Collect(GameObject obj, List<GameObject> found)
        {
            if (!obj.activeSelf)
            {
                return;
            }
            found.Add(obj);
            foreach (Transform child in obj.transform.children)
            {
                Collect(child.gameObject, found);
            }
        }

        private static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> found = new List<MonoBehaviour>();
            foreach (GameObject obj in ActiveObjects())
            {
                foreach (Component component in obj.components)
                {
                    if (component is MonoBehaviour behaviour)
                    {
                        found.Add(behaviour);
                    }
                }
            }
            return found;
        }

        private static bool InScene(GameObject obj)
        {
            Transform top = obj.transform;
            while (top.parent != null)
            {
                top = top.parent;
            }
            return roots.Contains(top.gameObject);
        }

        private static bool Alive(MonoBehaviour behaviour)
        {
            return InScene(behaviour.gameObject) && behaviour.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// Calls a message such as Start, private or not; an exception is logged, as Unity does.
        /// </summary>
        private static void Call(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                method?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        private static void Step(Routine routine)
        {
            bool more;
            try
            {
                more = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            // Anything other than WaitForSeconds counts as no wait, so a routine yielding null
            // that was started in Start or Update takes its next step in this same frame, whereas
            // Unity resumes it in the next frame; a yielded IEnumerator is not run either.
            routine.resumeAt = clock.Elapsed.TotalSeconds + (wait == null ? 0 : wait.seconds);
        }

        private static GameObject Clone(GameObject original, Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(original.name) { activeSelf = original.activeSelf };
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (Component component in original.components)
            {
                if (!(component is Transform))
                {
                    copies[component] = copy.AddComponent(component.GetType());
                }
            }
            foreach (Transform child in original.transform.children)
            {
                Clone(child.gameObject, copies).transform.SetParent(copy.transform);
            }
            return copy;
        }

        private static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (; type != null; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && !field.IsInitOnly && Serializable(field.FieldType))
                    {
                        yield return field;
                    }
                }
            }
        }

        private static bool Serializable(Type type)
        {
            // Arrays are not in this list, so an array field is neither filled nor copied by
            // Instantiate, and a copy keeps what its constructor set, unlike Unity, which
            // serializes arrays and copies them.
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type)
                || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                || (type.IsClass && type.Assembly != typeof(object).Assembly && type.IsDefined(typeof(SerializableAttribute), false));
        }

        /// <summary>
        /// A Unity object is mapped to its copy when it is part of what is copied; values and
        /// serializable classes are copied.
        /// </summary>
        private static void CopyFields(object source, object target, Dictionary<Object, Object> copies)
        {
            foreach (FieldInfo field in SerializedFields(source.GetType()))
            {
                field.SetValue(target, CopyValue(field.GetValue(source), copies));
            }
        }

        private static object CopyValue(object value, Dictionary<Object, Object> copies)
        {
            switch (value)
            {
                case null:
                case string _:
                    return value;
                case Object obj:
                    return copies.TryGetValue(obj, out Object copy) ? copy : obj;
                case IList list:
                    IList listCopy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in list)
                    {
                        listCopy.Add(CopyValue(item, copies));
                    }
                    return listCopy;
            }
            if (value.GetType().IsValueType)
            {
                return value;
            }
            object clone = Activator.CreateInstance(value.GetType(), true);
            CopyFields(value, clone, copies);
            return clone;
        }

        private sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
        }
    }
}
