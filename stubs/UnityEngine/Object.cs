// Plain stand-in for the game engine (UnityEngine, 4.x API): the scene's objects and their scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>A copy of the object and its components, in the scene at that place.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject is accepted, and only its own components are copied; its children
            // are left out and its name gets no "(Clone)" suffix, whereas Unity clones children
            // too and adds that suffix.
            var source = (GameObject)original;
            var copy = new GameObject(source.name) { tag = source.tag };
            copy.transform.localScale = source.transform.localScale;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // Components are shallow copies, so their references still point at the original's
            // objects; Unity points references within the cloned hierarchy at the clones.
            foreach (var component in source.components)
                if (!(component is Transform)) copy.Attach(component.Copy());
            return copy;
        }

        public static void Destroy(Object target)
        {
            if (target == null) return;
            // Destruction happens at once, unlike Unity, which delays it until after the current
            // Update loop.
            target.destroyed = true;
            if (target is Component component)
            {
                component.gameObject.components.Remove(component);
                return;
            }
            var gameObject = (GameObject)target;
            foreach (var child in gameObject.transform.children.ToArray()) Destroy(child.gameObject);
            foreach (var each in gameObject.components) each.destroyed = true;
            gameObject.transform.parent = null;
            Host.objects.Remove(gameObject);
        }

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aGone = ReferenceEquals(a, null) || a.destroyed, bGone = ReferenceEquals(b, null) || b.destroyed;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Host.objects.Add(this);
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour) Host.scripts.Add((MonoBehaviour)component);
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.type) == null) AddComponent(required.type);
            var component = (Component)Activator.CreateInstance(type);
            Attach(component);
            return component;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

        /// <summary>
        /// Matches any object by its exact name, unlike Unity, which skips inactive objects and
        /// reads slashes as a path.
        /// </summary>
        public static GameObject Find(string name) { return Host.objects.FirstOrDefault(o => o.name == name); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.objects.Where(o => o.tag == tag).ToArray(); }

        /// <summary>Calls the method of that name on every script of the object; quietly none where no script has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // No receiver is quiet here, whereas Unity's default SendMessage logs an error when
            // nothing on the object has the method.
            foreach (var script in components.OfType<MonoBehaviour>().ToArray()) Host.Call(script, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public AudioSource audio { get { return gameObject.audio; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
        internal virtual Component Copy() { return (Component)MemberwiseClone(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        List<Timer> invokes = new List<Timer>();
        List<Routine> routines = new List<Routine>();

        class Timer { public string method; public float due, rate; }
        class Routine { public string method; public IEnumerator steps; public int frame; public float time; }

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add(new Timer { method = methodName, due = Time.time + time, rate = repeatRate });
        }

        /// <summary>Runs the coroutine at once up to its first yield, then on later frames.</summary>
        public void StartCoroutine(string methodName, object value = null)
        {
            var routine = new Routine { method = methodName, steps = (IEnumerator)Host.Call(this, methodName, value) };
            routines.Add(routine);
            Step(routine);
        }

        public void StopCoroutine(string methodName) { routines.RemoveAll(r => r.method == methodName); }

        void Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            // Only WaitForSeconds is honoured; any other yielded value, a nested coroutine
            // included, resumes on the next frame, whereas Unity waits for that coroutine to
            // finish.
            var wait = routine.steps.Current as WaitForSeconds;
            routine.frame = Host.frame;
            routine.time = wait == null ? 0 : Time.time + wait.seconds;
        }

        internal void RunTimers()
        {
            foreach (var timer in invokes.ToArray())
            {
                if (timer.due > Time.time + 0.001f) continue;
                if (timer.rate > 0) timer.due += timer.rate;
                else invokes.Remove(timer);
                Host.Call(this, timer.method, null);
            }
            foreach (var routine in routines.ToArray())
                if (routines.Contains(routine) && Host.frame > routine.frame && Time.time + 0.001f >= routine.time) Step(routine);
        }

        internal override Component Copy()
        {
            var copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            copy.invokes = new List<Timer>();
            copy.routines = new List<Routine>();
            return copy;
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        internal Transform() { }

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        internal Vector3 lossyScale
        {
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }

        /// <summary>The box of a unit sprite at the world place and scale.</summary>
        internal Bounds box
        {
            get
            {
                // The box ignores rotation, unlike Unity's renderer bounds, which enclose the
                // rotated shape.
                var scale = lossyScale;
                return new Bounds(position, new Vector3(Math.Abs(scale.x), Math.Abs(scale.y), Math.Abs(scale.z)));
            }
        }

        public Vector3 position
        {
            get
            {
                if (parentTransform == null) return localPosition;
                return parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition);
            }
            set
            {
                if (parentTransform == null) { localPosition = value; return; }
                var scale = parentTransform.lossyScale;
                var local = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
                localPosition = new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
            }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        /// <summary>Setting it keeps the world position and rotation.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                // World position and rotation are kept but localScale is not, unlike Unity, which
                // also adjusts localScale to keep the world scale.
                var worldPosition = position;
                var worldRotation = rotation;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public void Translate(Vector3 translation) { position += rotation * translation; }
        public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }
    }
}
