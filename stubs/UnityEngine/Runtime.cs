// Stand-in for the Unity engine, not a rebuild of it: the player's clock, screen, input, saved
// preferences and immediate-mode GUI (which draws nothing). StandInHost is the stand-in's own.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 640;
        public static int height { get; private set; } = 960;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public enum TouchPhase
    {
        Began, Moved, Stationary, Ended, Canceled
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        /// <summary>
        /// In screen pixels, from the bottom left corner.
        /// </summary>
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        internal static Touch[] Touches = new Touch[0];
        internal static bool MousePressed, MouseWasPressed;

        public static int touchCount
        {
            get { return Touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return Touches[index];
        }

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && MousePressed;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && MousePressed && !MouseWasPressed;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && !MousePressed && MouseWasPressed;
        }
    }

    /// <summary>
    /// Held in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> _Ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return _Ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            _Ints[key] = value;
        }

        public static void DeleteKey(string key)
        {
            _Ints.Remove(key);
        }
    }

    /// <summary>
    /// Draws nothing.
    /// </summary>
    public static class GUI
    {
        public static Color color { get; set; }

        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords)
        {
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect, Color color, Vector4 borderWidths, float borderRadius)
        {
        }

        public static void Label(Rect position, string text)
        {
        }
    }

    /// <summary>
    /// The stand-in's own entry, not Unity's: a host program runs one frame of the player with it,
    /// giving the frame's time and the touches (or the mouse) of that frame.
    /// </summary>
    public static class StandInHost
    {
        public static void RunFrame(float deltaTime, params Touch[] touches)
        {
            Input.Touches = touches;
            Run(deltaTime);
        }

        public static void RunFrame(float deltaTime, Vector2 mousePosition, bool mousePressed)
        {
            Input.Touches = new Touch[0];
            Input.MouseWasPressed = Input.MousePressed;
            Input.MousePressed = mousePressed;
            Input.mousePosition = new Vector3(mousePosition.x, mousePosition.y, 0);
            Run(deltaTime);
        }

        private static void Run(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (string message in new[] { "Update", "OnGUI" })
                foreach (MonoBehaviour behaviour in MonoBehaviour.Live.ToArray())
                    if (behaviour)
                        behaviour.SendMessage(message);
        }
    }
}
