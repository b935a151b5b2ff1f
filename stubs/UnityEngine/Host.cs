// Plain stand-in for the game engine's player: the host side that builds levels, runs the frame
// loop and turns the mouse and keys into the messages the scripts receive.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>The builder of each level's scene, by build index.</summary>
        public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
        /// <summary>Each sound played, level loaded, address opened and Debug.Log line.</summary>
        public static readonly List<string> log = new List<string>();
        public static string openedURL;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        internal static int frame;
        internal static bool inFrame;
        internal static int? pendingLevel;
        static GameObject pressed;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Log(string line)
        {
            log.Add(line);
            Console.WriteLine(line);
        }

        internal static void Load(int index)
        {
            foreach (var gameObject in objects.ToArray()) Object.Destroy(gameObject);
            scripts.Clear();
            pressed = null;
            Application.loadedLevel = index;
            Log("level " + index);
            Action build;
            if (levels.TryGetValue(index, out build)) build();
        }

        public static void Run(float seconds)
        {
            for (int frames = (int)Math.Round(seconds / Time.deltaTime); frames > 0; frames--) Frame();
        }

        /// <summary>One frame: Start on new enabled scripts, the mouse drag, Update, FixedUpdate, Invokes and coroutines.</summary>
        public static void Frame()
        {
            frame++;
            inFrame = true;
            scripts.RemoveAll(s => s.destroyed);
            var running = scripts.ToArray();
            foreach (var script in running)
            {
                if (!Live(script) || script.started) continue;
                script.started = true;
                Call(script, "Start", null);
            }
            if (pressed != null) pressed.SendMessage("OnMouseDrag");
            foreach (var script in running) if (Live(script) && script.started) Call(script, "Update", null);
            foreach (var script in running) if (Live(script) && script.started) Call(script, "FixedUpdate", null);
            foreach (var script in running) if (Live(script) && script.started) script.RunTimers();
            inFrame = false;
            if (pendingLevel == null) return;
            int level = pendingLevel.Value;
            pendingLevel = null;
            Load(level);
        }

        static bool Live(MonoBehaviour script) { return !script.destroyed && script.enabled; }

        /// <summary>Holds the key down for one frame.</summary>
        public static void PressKey(KeyCode key)
        {
            Input.keyDown = key;
            Frame();
            Input.keyDown = null;
        }

        /// <summary>Sends OnMouseDown to the object whose BoxCollider is under the pointer; it gets OnMouseDrag each frame until release.</summary>
        public static void MouseDown(Vector3 screenPoint)
        {
            Input.mousePosition = screenPoint;
            RaycastHit hit;
            if (!Physics.Raycast(Camera.main.ScreenPointToRay(screenPoint), out hit)) return;
            pressed = hit.collider.gameObject;
            pressed.SendMessage("OnMouseDown");
        }

        public static void MouseMove(Vector3 screenPoint) { Input.mousePosition = screenPoint; }

        public static void MouseUp()
        {
            if (pressed != null) pressed.SendMessage("OnMouseUp");
            pressed = null;
        }

        /// <summary>Calls a script's method by name, private ones included, with the value where it takes one.</summary>
        internal static object Call(object script, string name, object value)
        {
            var key = (script.GetType(), name);
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                for (var type = script.GetType(); method == null && type != null; type = type.BaseType)
                    method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                methods[key] = method;
            }
            if (method == null) return null;
            try
            {
                return method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
