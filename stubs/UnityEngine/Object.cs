// Stand-in for the Unity engine, not a rebuild of it: the scene objects and components that the
// project's code uses. It draws nothing, but keeps what the code sets so that a run can be read back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private bool _destroyed;

        public string name { get; set; }

        /// <summary>
        /// False for null and for an object that has been destroyed, as in Unity.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj._destroyed;
        }

        /// <summary>
        /// Copies the whole game object of original, children included; references inside the
        /// copy point at the copy. Behaviours of the copy get Awake.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = source.CopyInto(map, null);
            foreach (Object made in map.Values)
                made.Remap(map);
            copy.Activate();
            return (T)map[original];
        }

        /// <summary>
        /// The behaviours of type T in the scene.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            // Only live MonoBehaviours are searched here, so a Camera or Transform is never found,
            // unlike Unity, which returns any loaded object of the type.
            return MonoBehaviour.Live.OfType<T>().ToArray();
        }

        public static void Destroy(Object obj)
        {
            // Takes effect at once here, where Unity defers destruction to the end of the frame; a
            // destroyed component also stays in its game object's list, so GetComponent keeps
            // returning it.
            if (obj)
                obj.OnDestroyed();
        }

        internal virtual void OnDestroyed()
        {
            _destroyed = true;
        }

        internal Object ShallowCopy()
        {
            return (Object)MemberwiseClone();
        }

        private void Remap(Dictionary<Object, Object> map)
        {
            for (Type type = GetType(); type != typeof(Object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(this);
                    Object target;
                    if (value is Object && map.TryGetValue((Object)value, out target))
                        field.SetValue(this, target);
                    else if (value is Object[])
                    {
                        var array = (Array)((Array)value).Clone();
                        for (int i = 0; i < array.Length; i++)
                            if (array.GetValue(i) is Object && map.TryGetValue((Object)array.GetValue(i), out target))
                                array.SetValue(target, i);
                        field.SetValue(this, array);
                    }
                }
            }
        }
    }

    public class GameObject : Object
    {
        private List<Component> _components = new List<Component>();

        /// <summary>
        /// Asset objects (loaded prefabs) are not in the scene: their behaviours get no messages.
        /// </summary>
        internal bool IsAsset;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
        }

        public Transform transform
        {
            get { return (Transform)_components[0]; }
        }

        public T GetComponent<T>()
        {
            foreach (Component component in _components)
                if (component is T)
                    return (T)(object)component;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            return _components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            _components.Add(component);
            if (!IsAsset && component is MonoBehaviour)
                ((MonoBehaviour)component).Enter();
            return component;
        }

        internal GameObject CopyInto(Dictionary<Object, Object> map, Transform parent)
        {
            // The copy keeps the original's name, whereas Unity appends (Clone) to it.
            var copy = (GameObject)ShallowCopy();
            copy.IsAsset = false;
            copy._components = new List<Component>();
            map[this] = copy;
            foreach (Component component in _components)
            {
                var made = (Component)component.ShallowCopy();
                map[component] = made;
                copy._components.Add(made);
            }
            copy.transform.Detach();
            copy.transform.parent = parent;
            foreach (Transform child in transform.Children)
                child.gameObject.CopyInto(map, copy.transform);
            return copy;
        }

        internal void Activate()
        {
            foreach (Component component in _components)
                if (component is MonoBehaviour)
                    ((MonoBehaviour)component).Enter();
            foreach (Transform child in transform.Children)
                child.gameObject.Activate();
        }

        internal override void OnDestroyed()
        {
            base.OnDestroyed();
            foreach (Transform child in transform.Children.ToArray())
                child.gameObject.OnDestroyed();
            foreach (Component component in _components)
                component.OnDestroyed();
            transform.parent = null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class Transform : Component
    {
        private Transform _parent;
        internal List<Transform> Children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Transform parent
        {
            get { return _parent; }
            set
            {
                if (_parent != null)
                    _parent.Children.Remove(this);
                // Only the link changes and localPosition is kept, whereas Unity's parent setter
                // keeps the world position instead.
                _parent = value;
                if (value != null)
                    value.Children.Add(this);
            }
        }

        internal void Detach()
        {
            _parent = null;
            Children = new List<Transform>();
        }
    }

    /// <summary>
    /// Gets Awake when it enters the scene, then Update and OnGUI each frame the host runs.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal static readonly List<MonoBehaviour> Live = new List<MonoBehaviour>();

        internal void Enter()
        {
            Live.Add(this);
            SendMessage("Awake");
        }

        internal void SendMessage(string message)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(this, null);
        }

        internal override void OnDestroyed()
        {
            // Unity would call OnDestroy here; this stub sends no message.
            base.OnDestroyed();
            Live.Remove(this);
        }
    }

    public class Camera : Component
    {
        public float depth { get; set; }
    }

    public class Animation : Component
    {
        private string _playing;

        public bool Play(string animation)
        {
            _playing = animation;
            // Always true, and IsPlaying stays true until the next Play; Unity returns false for
            // an unknown clip and stops when the clip ends.
            return true;
        }

        public bool IsPlaying(string name)
        {
            return _playing == name;
        }
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
    }

    public class AudioSource : Component
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
