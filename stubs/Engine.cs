// Unity engine stand-in (not Unity): input, platform, time, screen, GUI, sound and saved data, only what the game's scripts use.
// The host (example program, tests) sets the input and reads what was loaded, opened, played and drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { W, S, LeftArrow, RightArrow }
    public enum RuntimePlatform { WindowsPlayer, Android, IPhonePlayer }
    public enum TouchPhase { Began, Stationary, Ended }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Vector3 mousePosition, acceleration;
        public static readonly bool[] mouseHeld = new bool[3];
        static readonly bool[] heldLastFrame = new bool[3];
        public static Touch[] touches = new Touch[0];
        public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();

        public static bool GetMouseButton(int button) => mouseHeld[button];
        public static bool GetMouseButtonDown(int button) => mouseHeld[button] && !heldLastFrame[button];
        public static bool GetKey(KeyCode key) => keysHeld.Contains(key);

        // As frames pass, a touch that began stays where it is, and one that ended is gone.
        internal static void EndFrame()
        {
            mouseHeld.CopyTo(heldLastFrame, 0);
            touches = Array.FindAll(touches, t => t.phase != TouchPhase.Ended);
            for (int i = 0; i < touches.Length; i++) touches[i].phase = TouchPhase.Stationary;
        }
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
        public static string levelRequested;
        public static readonly List<string> openedURLs = new List<string>();

        public static void LoadLevel(string name) => levelRequested = name;
        public static void OpenURL(string url) => openedURLs.Add(url);
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// Each frame lasts a fixed 0.02 s of game time here, scaled by timeScale; Unity measures
        /// the real time between frames.
        /// </summary>
        public static float deltaTime => 0.02f * timeScale;
    }

    public static class Screen
    {
        public static int width = 480, height = 320;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>
    /// Load never gives null here, even for a path with no asset; Unity returns null.
    /// </summary>
    public static class Resources
    {
        // The art is not in the repo: a blank placeholder named by its path.
        public static Object Load(string path) => new Texture2D { name = path };
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Saved values live only in memory for the run; Unity writes PlayerPrefs to disk so they
        /// outlast it.
        /// </summary>
        static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => saved.TryGetValue(key, out object v) ? (int)v : defaultValue;
        public static string GetString(string key, string defaultValue = "") => saved.TryGetValue(key, out object v) ? (string)v : defaultValue;
        public static void SetInt(string key, int value) => saved[key] = value;
        public static void SetString(string key, string value) => saved[key] = value;
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }
    public class Camera : Behaviour { }

    public class AudioSource : Behaviour
    {
        public int timesPlayed;
        public void Play() => timesPlayed++;
        public void PlayOneShot(AudioClip clip) => timesPlayed++;
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class GUITexture : Behaviour
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Texture texture;
        public Rect pixelInset;

        /// <summary>
        /// Ignores transform.localScale, which Unity adds to the rect's size as a fraction of the
        /// screen.
        /// </summary>
        public Rect GetScreenRect() => new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);

        public bool HitTest(Vector3 point)
        {
            Rect r = GetScreenRect();
            return point.x >= r.x && point.x < r.x + r.width && point.y >= r.y && point.y < r.y + r.height;
        }
    }

    // A renderer stand-in: draws nothing, records what each frame drew.
    public static class GUI
    {
        public static Matrix4x4 matrix;
        public static Color color = Color.white;
        public static readonly List<(Rect rect, Texture texture, float angle)> drawn = new List<(Rect, Texture, float)>();

        public static void DrawTexture(Rect position, Texture image) => drawn.Add((position, image, matrix.angle));
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) => GUI.matrix = new Matrix4x4 { angle = GUI.matrix.angle + angle, pivot = pivotPoint };
    }
}
