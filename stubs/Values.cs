// Stand-in for the Unity engine (not Unity's code): the values and statics that the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A point or direction in world space.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 right => new Vector3(1, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    /// <summary>
    /// A rotation. The stand-in carries it from place to place but turns nothing.
    /// </summary>
    public struct Quaternion { }

    /// <summary>
    /// Rounding and clamping.
    /// </summary>
    public static class Mathf
    {
        // A half goes to the even number
        public static int RoundToInt(float f) => (int)MathF.Round(f);

        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }

    /// <summary>
    /// Random numbers.
    /// </summary>
    public static class Random
    {
        static readonly System.Random numbers = new System.Random();

        // From minInclusive up to but not including maxExclusive
        public static int Range(int minInclusive, int maxExclusive) => numbers.Next(minInclusive, maxExclusive);
    }

    /// <summary>
    /// Game time, which moves on by fixedDeltaTime each frame of the engine's loop.
    /// </summary>
    public static class Time
    {
        public static float time { get; internal set; }

        public static float fixedDeltaTime = 0.02f;
    }

    /// <summary>
    /// The host's keyboard, read as axes.
    /// </summary>
    public static class Input
    {
        // What the host's keyboard holds on each axis, from -1 to 1
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
    }
}
