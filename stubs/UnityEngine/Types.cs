// Stand-in for the game engine (UnityEngine): the value types, static helpers and attributes that
// the scripts in src/ use. Own code, written from the callers; not the engine's.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
        public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
        public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    }

    public struct Quaternion
    {
        /// <summary>
        /// Has no fields here, so identity is only a default value, unlike Unity, whose identity is
        /// (0, 0, 0, 1).
        /// </summary>
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Color
    {
        public float r, g, b, a;
    }

    public struct Bounds
    {
        public Vector3 size;
    }

    public struct UIVertex
    {
        public Vector3 position;
    }

    public enum TextAnchor
    {
        UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
        public static float Round(float f) { return (float)Math.Round(f); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) { return random.Next(min, max); }
        /// <summary>
        /// Never returns max here, as NextDouble stays below 1; Unity's float Range can return max
        /// itself.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// Ignores the type: unlike Unity, adding the script adds no required component.
        /// </summary>
        public RequireComponent(Type type) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName, int order) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}

namespace UnityEngine.SceneManagement { }
namespace UnityEngine.SocialPlatforms { }
namespace UnityEngine.SocialPlatforms.GameCenter { }
