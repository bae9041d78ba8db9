// Stand-in for the Unity engine: the value types and small services that the game's scripts call.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 down => new Vector2(0, -1);

        public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);

        public float this[int axis] => axis == 0 ? x : axis == 1 ? y : z;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Time
    {
        /// <summary>Every frame lasts a fixed 1/60 s.</summary>
        public static float deltaTime => 1f / 60f;
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
    }

    public static class Debug
    {
        /// <summary>The player's log goes to standard error.</summary>
        public static void Log(object message) => System.Console.Error.WriteLine(message);
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        /// <summary>Set by the host that plays the player's part.</summary>
        public static RuntimePlatform platform { get; set; }

        /// <summary>Set once the game has called Quit, for the host to end on.</summary>
        public static bool QuitRequested { get; set; }

        public static void Quit() => QuitRequested = true;
    }

    /// <summary>Keeps its ints in PlayerPrefs.txt in the working directory, a "key=value" line each.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";

        public static int GetInt(string key) => Read().TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(FileName, prefs.Select(pref => pref.Key + "=" + pref.Value));
        }

        static Dictionary<string, int> Read()
        {
            var prefs = new Dictionary<string, int>();
            if (File.Exists(FileName))
            {
                foreach (string line in File.ReadAllLines(FileName))
                {
                    string[] pair = line.Split('=', 2);
                    prefs[pair[0]] = int.Parse(pair[1]);
                }
            }
            return prefs;
        }
    }
}

namespace UnityEngine.Assertions
{
    /// <summary>Empty: only so that the scripts' using line resolves.</summary>
    public static class Assert { }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Empty: only so that the scripts' using line resolves.</summary>
    public class EventSystem { }
}
