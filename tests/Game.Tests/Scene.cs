using Extensions.ExScreen;
using Extensions.GUIEx;
using Extensions.Windows;
using UnityEngine;
using Xunit;

// The stand-in's scene, screen and saved flags are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// The scene object the program starts with (GUIManager), and the frames and touches that
    /// Unity would give it.
    /// </summary>
    public static class Scene
    {
        public const float FRAME = 0.25f;

        public static readonly GameObject GUI;

        static Scene()
        {
            GUI = new GameObject("GUI");
            GUI.AddComponent<GUIManager>();
        }

        public static AudioSource Sound
        {
            get { return GUI.GetComponent<AudioSource>(); }
        }

        /// <summary>
        /// A window over the whole 640 x 960 screen, one reference unit a pixel.
        /// </summary>
        public static Window ShowWindow()
        {
            var window = new Window(new Scaler(new Size(640, 960), new Rect(0, 0, Screen.width, Screen.height))) { Priority = 500 };
            window.Show();
            return window;
        }

        /// <summary>
        /// A touch that begins and ends at the middle of the screen, a frame each.
        /// </summary>
        public static void Tap()
        {
            var middle = new Vector2(Screen.width / 2, Screen.height / 2);
            StandInHost.RunFrame(FRAME, new Touch { position = middle, phase = TouchPhase.Began });
            StandInHost.RunFrame(FRAME, new Touch { position = middle, phase = TouchPhase.Ended });
        }

        /// <summary>
        /// The same with the mouse, which acts as a touch when there are none.
        /// </summary>
        public static void Click()
        {
            var middle = new Vector2(Screen.width / 2, Screen.height / 2);
            StandInHost.RunFrame(FRAME, middle, true);
            StandInHost.RunFrame(FRAME, middle, false);
        }
    }
}
