// Plain stand-in for the game engine (UnityEngine, 4.x API): time, input, screen, log and levels.
using System;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 s here; Unity gives the last frame's measured length.
        /// </summary>
        public static float deltaTime { get { return 0.02f; } }
        public static float time { get { return Host.frame * deltaTime; } }
    }

    public static class Screen
    {
        public static bool showCursor = true;
        public static int width = 1024, height = 768;
    }

    public static class Debug
    {
        public static void Log(object message) { Host.Log(message == null ? "Null" : message.ToString()); }
    }

    public enum KeyCode { R = 114 }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static KeyCode? keyDown;
        public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>Called during a frame, the level loads at the end of that frame.</summary>
        public static void LoadLevel(int index)
        {
            if (Host.inFrame) Host.pendingLevel = index;
            else Host.Load(index);
        }

        public static void OpenURL(string url)
        {
            // Unity opens the address in the browser; this stub only records and logs it.
            Host.openedURL = url;
            Host.Log("url " + url);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }
}
