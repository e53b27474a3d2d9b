using System.Collections.Generic;
using System.Linq;
using Extensions.InputEngine.Emulator;
using Extensions.Windows;
using UnityEngine;

namespace Extensions.GUIEx
{
    /// <summary>
    /// Runs the GUI's windows from the scene: each frame the shown window with the highest
    /// Priority gets the touches, then every shown window updates; OnGUI draws them in Priority
    /// order.
    /// </summary>
    public class GUIManager : MonoBehaviour
    {
        private static readonly List<Window> _Windows = new List<Window>();

        private readonly ITouchInputer _input = new TouchEmulator();

        public static GUIAudioPlayer Player { get; private set; }

        /// <summary>
        /// The shown window with the highest Priority: the one that gets the touches.
        /// </summary>
        public static Window TopWindow
        {
            get { return _Windows.Where(w => w.Visible).OrderByDescending(w => w.Priority).FirstOrDefault(); }
        }

        internal static void Register(Window window)
        {
            _Windows.Add(window);
        }

        private void Awake()
        {
            Player = new GUIAudioPlayer(gameObject);
        }

        private void Update()
        {
            Window top = TopWindow;
            if (top != null)
                foreach (InputEngine.Emulator.Touch touch in _input.touches)
                    top.Action(touch);
            foreach (Window window in _Windows.Where(w => w.Visible).ToArray())
                window.Update();
        }

        private void OnGUI()
        {
            foreach (Window window in _Windows.Where(w => w.Visible).OrderBy(w => w.Priority).ToArray())
                window.Draw();
        }
    }
}
