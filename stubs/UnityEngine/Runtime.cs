// Stand-in for the Unity engine: time, input, the application, the console and coroutine types that the
// game's scripts use. The values here are set by Engine, the engine's own part.
using System;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        internal static bool escapeDown, rightButtonDown;

        public static bool GetKeyDown(KeyCode key) => key == KeyCode.Escape && escapeDown;

        public static bool GetMouseButtonDown(int button) => button == 1 && rightButtonDown;
    }

    public static class Application
    {
        internal static bool quitting;

        public static void Quit()
        {
            quitting = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class Coroutine
    {
        internal Coroutine()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
