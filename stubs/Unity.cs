// Stand-in for the Unity engine.
namespace UnityEngine
{
    /// <summary>
    /// False only for null; Unity also gives false once destroyed.
    /// </summary>
    public class Object { public static implicit operator bool(Object o) => o is not null; }

    public class MonoBehaviour : Object { }

    public class GameObject(string name) : Object { public string name = name; }

    public static class Mathf { public static int FloorToInt(float f) => (int)System.MathF.Floor(f); }

    public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }
}
