using UnityEngine;

namespace Tutorial
{
    /// <summary>
    /// The small hints shown once on the menus, each remembered under a flag of its own.
    /// </summary>
    public static class TutorialMini
    {
        private static readonly string[] _SHOWN_KEYS = { "TutorialMini.Shop", "TutorialMini.Profile", "TutorialMini.Arcade" };

        /// <summary>
        /// Lets every mini tutorial show again.
        /// </summary>
        public static void RefreshTutorials()
        {
            foreach (string key in _SHOWN_KEYS)
                PlayerPrefs.DeleteKey(key);
        }
    }
}
