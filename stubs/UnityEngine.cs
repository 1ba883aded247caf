// A plain stand-in for the Unity engine: only the members TOD and the example call.
using System.Collections.Generic;

namespace UnityEngine {
    public class MonoBehaviour { }

    public class Transform { public Vector3 localEulerAngles; }

    public class Light { public Color color; public float intensity; public Transform transform = new(); }

    public record struct Vector3(float x, float y, float z);

    public record struct Color(float r, float g, float b, float a = 1) {
        public static Color Lerp(Color from, Color to, float t) {
            t = System.Math.Clamp(t, 0, 1);
            return new(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
        }

        /// <summary>
        /// Prints two decimals without the RGBA prefix, unlike Unity, which prints three.
        /// </summary>
        public override string ToString() => $"({r:F2}, {g:F2}, {b:F2}, {a:F2})";
    }

    public class GameObject {
        readonly List<object> components = new();
        public T AddComponent<T>() where T : new() { var c = new T(); components.Add(c); return c; }
        public T GetComponent<T>() => (T)components.Find(c => c is T);
    }

    public class Renderer { public Material material = new(); }

    public class Material {
        readonly Dictionary<string, object> values = new();
        public void SetFloat(string name, float value) => values[name] = value;
        public void SetColor(string name, Color value) => values[name] = value;
        public float GetFloat(string name) => (float)values[name];
        public Color GetColor(string name) => (Color)values[name];
    }

    /// <summary>
    /// Writable here, unlike Unity, where Time.deltaTime is read-only and set by the engine.
    /// </summary>
    public static class Time { public static float deltaTime; }

    public static class RenderSettings { public static Material skybox; public static Color ambientLight, fogColor; }
}
