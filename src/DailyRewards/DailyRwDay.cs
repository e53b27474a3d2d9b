/*
 * One reward panel that writes the same day label and reward text into every TextMesh of its
 * arrays, moves under a given parent and plays a named clip on its Animation.
 */
using UnityEngine;

namespace DailyRewards
{
    public class DailyRwDay : MonoBehaviour
    {
        public Animation Animation;
        public string AnimationName;
        public float Height;

        [SerializeField]
        private TextMesh[] _dayNumber;
        [SerializeField]
        private TextMesh[] _text;

        public void Play()
        {
            Animation.Play(AnimationName);
        }

        public void SetDayNumber(string number)
        {
            for (int i = 0; i < _dayNumber.Length; i++)
                _dayNumber[i].text = number;
        }

        public void SetText(string text)
        {
            for (int i = 0; i < _text.Length; i++)
                _text[i].text = text;
        }

        public void SetRoot(Transform root)
        {
            // Assigning parent keeps the world position; the list then sets localPosition, so the
            // final place is relative to root.
            transform.parent = root;
        }
    }
}
