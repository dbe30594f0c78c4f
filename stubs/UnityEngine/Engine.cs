// Stand-in for the Unity player loop: the host part calls Engine.Frame once per frame. It runs the
// messages by name (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate), resumes coroutines,
// fires Invoke calls, copies hierarchies for Instantiate and clears scenes for Application.LoadLevel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private class PendingInvoke
        {
            internal MonoBehaviour owner;
            internal string methodName;
            internal double dueAt;
        }

        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static double time;

        /// <summary>
        /// Runs one frame of deltaTime seconds.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            time += deltaTime;
            Time.deltaTime = deltaTime;
            Time.frameCount++;
            RunStarts();
            // FixedUpdate runs exactly once per frame here, with the same deltaTime as Update.
            // Unity instead runs it on its fixed timestep, zero or several times per frame.
            Broadcast("FixedUpdate");
            Broadcast("Update");
            foreach (PendingInvoke pending in invokes.ToArray())
            {
                if (pending.dueAt <= time + 1e-6)
                {
                    invokes.Remove(pending);
                    if (pending.owner != null)
                        Call(pending.owner, pending.methodName, null);
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (!coroutine.done && Time.frameCount >= coroutine.resumeFrame && coroutine.resumeAt <= time + 1e-6)
                    Step(coroutine);
            }
            coroutines.RemoveAll(c => c.done);
            Broadcast("LateUpdate");
            Input.EndFrame();
        }

        /// <summary>
        /// Destroys every object, those kept across scene loads too, and sets the clock back to 0.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
                Destroy(go);
            coroutines.Clear();
            invokes.Clear();
            time = 0;
            Time.deltaTime = 0;
            Time.frameCount = 0;
            SceneManagement.SceneManager.activeScene = string.Empty;
            Input.Reset();
        }

        internal static IEnumerable<GameObject> Objects()
        {
            return objects.ToArray();
        }

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        internal static void LoadScene(string sceneName)
        {
            SceneManagement.SceneManager.activeScene = sceneName;
            foreach (GameObject go in objects.ToArray())
            {
                // In this stub, the old roots are destroyed at once and no scene content is
                // loaded; only the active name changes. Unity completes such a load in a later
                // frame and creates the scene's saved objects.
                if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad)
                    Destroy(go);
            }
        }

        internal static void Destroy(GameObject go)
        {
            if (go.destroyed)
                return;
            foreach (GameObject part in Tree(go))
            {
                part.destroyed = true;
                foreach (Component component in part.components)
                    component.destroyed = true;
                objects.Remove(part);
            }
            go.transform.SetParent(null, true);
            invokes.RemoveAll(i => i.owner.destroyed);
        }

        private static List<GameObject> Tree(GameObject root)
        {
            List<GameObject> tree = new List<GameObject> { root };
            for (int i = 0; i < tree.Count; i++)
            {
                foreach (Transform child in tree[i].transform.Children)
                    tree.Add(child.gameObject);
            }
            return tree;
        }

        internal static void Collect<T>(GameObject root, List<T> found)
        {
            foreach (GameObject part in Tree(root))
            {
                if (!part.activeInHierarchy)
                    continue;
                foreach (Component component in part.components)
                {
                    if (component is T)
                        found.Add((T)(object)component);
                }
            }
        }

        /// <summary>
        /// Brings every behaviour under root in line with its object's active state: Awake on the
        /// first activation, OnEnable on each enable, and coroutines stopped on deactivation or
        /// Destroy.
        /// </summary>
        internal static void Refresh(GameObject root)
        {
            foreach (GameObject part in Tree(root))
            {
                foreach (Component component in part.components.ToArray())
                {
                    MonoBehaviour behaviour = component as MonoBehaviour;
                    if (ReferenceEquals(behaviour, null))
                        continue;
                    bool active = part.activeInHierarchy;
                    if (active && !behaviour.awoken)
                    {
                        behaviour.awoken = true;
                        Call(behaviour, "Awake", null);
                    }
                    bool enabled = part.activeInHierarchy && behaviour.m_Enabled;
                    if (enabled && !behaviour.onEnableSent)
                    {
                        behaviour.onEnableSent = true;
                        Call(behaviour, "OnEnable", null);
                    }
                    else if (!enabled)
                    {
                        behaviour.onEnableSent = false;
                    }
                    if (!part.activeInHierarchy)
                        StopCoroutines(behaviour);
                }
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine coroutine in coroutines)
                coroutine.done |= coroutine.owner == owner;
        }

        private static IEnumerable<MonoBehaviour> LiveBehaviours()
        {
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component component in go.components.ToArray())
                {
                    if (component is MonoBehaviour)
                        live.Add((MonoBehaviour)component);
                }
            }
            return live;
        }

        private static void RunStarts()
        {
            for (bool any = true; any;)
            {
                any = false;
                foreach (MonoBehaviour behaviour in LiveBehaviours())
                {
                    if (!behaviour.started && !behaviour.destroyed && behaviour.onEnableSent)
                    {
                        behaviour.started = any = true;
                        Call(behaviour, "Start", null);
                    }
                }
            }
        }

        private static void Broadcast(string message)
        {
            foreach (MonoBehaviour behaviour in LiveBehaviours())
            {
                if (behaviour.started && !behaviour.destroyed && behaviour.onEnableSent)
                    Call(behaviour, message, null);
            }
        }

        /// <summary>
        /// Calls a method by name on any access level, passing value when it takes a parameter.
        /// An exception is logged, as Unity does, and the frame goes on.
        /// </summary>
        internal static object Call(MonoBehaviour target, string methodName, object value)
        {
            MethodInfo method = FindMethod(target.GetType(), methodName);
            if (method == null)
                return null;
            try
            {
                return method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
                return null;
            }
        }

        private static MethodInfo FindMethod(Type type, string methodName)
        {
            string key = type.FullName + "." + methodName;
            MethodInfo method;
            if (methods.TryGetValue(key, out method))
                return method;
            for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                method = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly), m => m.Name == methodName);
            methods[key] = method;
            return method;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        private static void Step(Coroutine coroutine)
        {
            try
            {
                if (!coroutine.routine.MoveNext())
                {
                    coroutine.done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                Debug.Log(e);
                coroutine.done = true;
                return;
            }
            WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
            // Any yield other than WaitForSeconds, including a yielded Coroutine, resumes on the
            // next frame here. Unity waits for a yielded coroutine to finish and gives
            // WaitForEndOfFrame and WaitForFixedUpdate their own timing.
            coroutine.resumeAt = wait == null ? 0 : time + wait.seconds;
            coroutine.resumeFrame = wait == null ? Time.frameCount + 1 : 0;
        }

        internal static void Invoke(MonoBehaviour owner, string methodName, float delay)
        {
            invokes.Add(new PendingInvoke { owner = owner, methodName = methodName, dueAt = time + delay });
        }

        #region INSTANTIATE
        internal static T Clone<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(source, null, copies);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position ?? source.transform.position;
            copy.transform.rotation = rotation ?? source.transform.rotation;
            foreach (KeyValuePair<Object, Object> pair in copies)
            {
                if (pair.Key is Transform || pair.Key is GameObject)
                    continue;
                if (pair.Key is Behaviour)
                    ((Behaviour)pair.Value).m_Enabled = ((Behaviour)pair.Key).m_Enabled;
                CopyFields(pair.Key, pair.Value, copies, 0);
                InitSerialized(pair.Value, 0);
            }
            copy.SetActive(source.activeSelf);
            return (T)copies[original];
        }

        private static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            if (parent == null)
                copy.SetActive(false);
            else
            {
                copy.SetActive(source.activeSelf);
                copy.transform.SetParent(parent, false);
            }
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            foreach (Component component in source.components)
            {
                if (component is Transform)
                    continue;
                Component copied = (Component)Activator.CreateInstance(component.GetType());
                copied.gameObject = copy;
                copy.components.Add(copied);
                copies[component] = copied;
            }
            foreach (Transform child in source.transform.Children)
                CloneTree(child.gameObject, copy.transform, copies);
            return copy;
        }

        private static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!field.IsInitOnly && !field.IsNotSerialized && (field.IsPublic || field.IsDefined(typeof(SerializeField), false)) && IsSerializable(field.FieldType))
                        yield return field;
                }
            }
        }

        private static bool IsSerializable(Type type)
        {
            if (type.IsArray)
                return IsSerializable(type.GetElementType());
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                return IsSerializable(type.GetGenericArguments()[0]);
            return type.IsValueType || type == typeof(string) || typeof(Object).IsAssignableFrom(type) || IsSerializableClass(type);
        }

        private static bool IsSerializableClass(Type type)
        {
            return type.IsClass && type.IsSerializable && !type.IsAbstract && (type.Namespace == null || !type.Namespace.StartsWith("System"));
        }

        private static void CopyFields(object source, object target, Dictionary<Object, Object> copies, int depth)
        {
            foreach (FieldInfo field in SerializedFields(source.GetType()))
                field.SetValue(target, CopyValue(field.GetValue(source), copies, depth));
        }

        /// <summary>
        /// Objects inside the copied hierarchy map to their copies; arrays, lists and serializable
        /// classes are copied, not shared.
        /// </summary>
        private static object CopyValue(object value, Dictionary<Object, Object> copies, int depth)
        {
            if (value == null || value is string || value.GetType().IsValueType)
                return value;
            Object unityObject = value as Object;
            if (!ReferenceEquals(unityObject, null))
            {
                Object copy;
                return copies.TryGetValue(unityObject, out copy) ? copy : unityObject;
            }
            Array array = value as Array;
            if (array != null)
            {
                Array copied = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                    copied.SetValue(CopyValue(array.GetValue(i), copies, depth), i);
                return copied;
            }
            IList list = value as IList;
            if (list != null)
            {
                IList copied = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                    copied.Add(CopyValue(item, copies, depth));
                return copied;
            }
            if (depth > 7)
                return null;
            object instance = Activator.CreateInstance(value.GetType());
            CopyFields(value, instance, copies, depth + 1);
            return instance;
        }

        /// <summary>
        /// As Unity's serializer does, a script's serialized strings, arrays, lists and
        /// serializable classes are never null.
        /// </summary>
        internal static void InitSerialized(object target, int depth)
        {
            if (depth > 7)
                return;
            foreach (FieldInfo field in SerializedFields(target.GetType()))
            {
                Type type = field.FieldType;
                if (field.GetValue(target) != null || type.IsValueType || typeof(Object).IsAssignableFrom(type))
                    continue;
                object value = type == typeof(string) ? string.Empty
                    : type.IsArray ? Array.CreateInstance(type.GetElementType(), 0)
                    : Activator.CreateInstance(type);
                if (IsSerializableClass(type))
                    InitSerialized(value, depth + 1);
                field.SetValue(target, value);
            }
        }
        #endregion
    }
}
