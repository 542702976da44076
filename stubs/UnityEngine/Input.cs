// Stand-in for Unity's input, time, screen, application and log (Unity is not on these machines):
// the members the scripts call; the start program sets the fields that Unity would.
using System;

namespace UnityEngine
{
    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static string heldKey;
        // The key held in the frame before; a key is down only in the first frame it is held.
        public static string heldBefore;

        public static int touchCount => touches.Length;

        // A touch that is not there throws, as in Unity.
        public static Touch GetTouch(int index) => touches[index];

        public static bool GetKey(string name) => name == heldKey;

        public static bool GetKeyDown(string name) => name == heldKey && name != heldBefore;
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
    }

    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }

    public enum SystemLanguage { English, Turkish }

    public static class Application
    {
        public static string requestedLevel;

        public static SystemLanguage systemLanguage =>
            (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("tr") ? SystemLanguage.Turkish : SystemLanguage.English;

        public static void LoadLevel(string name)
        {
            requestedLevel = name;
            Console.WriteLine("LoadLevel " + name);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }
}
