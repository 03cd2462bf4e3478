// Stand-in for the Unity engine: values, assets and the camera. It draws nothing.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public record struct Vector2(float x, float y);

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color blue => new Color(0, 0, 1, 1);
        public static Color green => new Color(0, 1, 0, 1);
        public static Color red => new Color(1, 0, 0, 1);
        public static Color yellow => new Color(1, 1, 0, 1);
    }

    public class Sprite : Object { }

    public class CanvasGroup : Component
    {
        public bool blocksRaycasts = true;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public static class Random
    {
        private static readonly System.Random _random = new System.Random();

        /// <summary>A whole number from min up to max, max left out.</summary>
        public static int Range(int min, int max) => _random.Next(min, max);
    }

    public static class Resources
    {
        /// <summary>The file Resources/path.png beside the running program as a Sprite; null where there is none.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            return File.Exists(file) ? new Sprite { name = Path.GetFileName(path) } as T : null;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>The cameras of the active scene.</summary>
        public static Camera[] allCameras => Engine.objects.Select(o => o.GetComponent<Camera>()).Where(c => c is not null).ToArray();

        /// <summary>One world unit to a screen pixel.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }
}
