/*
 * Keeps one instance of each of six tutorial windows, created once by the static constructor and
 * reused for the lifetime of the program. Callers open a window through a Show wrapper, and
 * RefreshTutorials refreshes all six plus TutorialMini.
 */
using System;

namespace Tutorial
{
    public static class InGameTutorial
    {
        /// <summary>
        /// Runs before the first use of any member, so every wrapper below can call its window
        /// without a null check.
        /// </summary>
        static InGameTutorial()
        {
            ObWindow = new TutorialOBWindow();
            HSWindow = new TutorialHSWindow();
            DCWindow = new TutorialDCWindow();
            H2HWindow = new TutorialH2HWindow();
            SDWindow = new TutorialSDWindow();
            DSTWindow = new TutorialDSTWindow ();
        }

        private static TutorialOBWindow ObWindow { get; set; }

        private static TutorialHSWindow HSWindow { get; set; }

        private static TutorialDCWindow DCWindow { get; set; }

        private static TutorialH2HWindow H2HWindow { get; set; }

        private static TutorialSDWindow SDWindow { get; set; }

        private static TutorialDSTWindow DSTWindow { get; set; }

        public static void ShowCBTutorial()
        {
            ObWindow.Show();
        }

        public static void ShowHSWindow()
        {
            HSWindow.Show();
        }

        public static void ShowDCWindow()
        {
            DCWindow.Show();
        }

        public static void ShowH2HWindow()
        {
            H2HWindow.Show();
        }

        /// <summary>
        /// Takes a callback for when the window hides and returns the window's Showed flag as read
        /// right after Show, so the caller learns the result of this call.
        /// </summary>
        public static bool ShowSDWindow(Action onHideEvent)
        {
            SDWindow.Show(onHideEvent);
            return SDWindow.Showed;
        }

        /// <summary>
        /// Behaves the same as ShowSDWindow, but for the DST window.
        /// </summary>
        public static bool ShowDSTWindow(Action onHideEvent)
        {
            DSTWindow.Show(onHideEvent);
            return DSTWindow.Showed;
        }

        /// <summary>
        /// The six windows refresh in a fixed order, and the TutorialMini refresh comes last.
        /// </summary>
        public static void RefreshTutorials()
        {
            ObWindow.Refresh();
            HSWindow.Refresh();
            DCWindow.Refresh();
            H2HWindow.Refresh();
            SDWindow.Refresh();
            DSTWindow.Refresh();
            TutorialMini.RefreshTutorials();
        }
    }
}
