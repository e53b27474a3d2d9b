using UnityEngine;

namespace Extensions.ExScreen
{
    public struct Size
    {
        public int Width, Height;

        public Size(int width, int height)
        {
            Width = width;
            Height = height;
        }
    }

    /// <summary>
    /// Maps a reference size into a rect of the screen, scaled by ScaleMode and placed in the rect
    /// by Aligment; GUI coordinates run from the top left.
    /// </summary>
    public class Scaler
    {
        /// <summary>
        /// The scaler of the window being drawn.
        /// </summary>
        internal static Scaler Current;

        private readonly Size _reference;
        private readonly Rect _screen;

        public Scaler(Size reference, Rect screen)
        {
            _reference = reference;
            _screen = screen;
            Aligment = TextAnchor.MiddleCenter;
            ScaleMode = ScaleMode.ScaleToFit;
        }

        public TextAnchor Aligment { get; set; }

        public ScaleMode ScaleMode { get; set; }

        public Vector2 Scale
        {
            get
            {
                float x = _screen.width / _reference.Width, y = _screen.height / _reference.Height;
                switch (ScaleMode)
                {
                    case ScaleMode.None:
                        return new Vector2(1, 1);
                    case ScaleMode.ScaleToFit:
                        x = y = System.Math.Min(x, y);
                        break;
                    case ScaleMode.ScaleToFill:
                        x = y = System.Math.Max(x, y);
                        break;
                    case ScaleMode.ScaleDown:
                        x = y = System.Math.Min(1, System.Math.Min(x, y));
                        break;
                }
                return new Vector2(x, y);
            }
        }

        /// <summary>
        /// Where the reference's top left corner lands: the room left over is shared out by the
        /// anchor's column (left, center, right) and row (upper, middle, lower).
        /// </summary>
        private Vector2 Origin(Vector2 scale)
        {
            int anchor = (int)Aligment;
            return new Vector2(_screen.x + (_screen.width - _reference.Width * scale.x) * (anchor % 3) / 2,
                _screen.y + (_screen.height - _reference.Height * scale.y) * (anchor / 3) / 2);
        }

        public Rect ToScreen(Rect rect)
        {
            Vector2 scale = Scale, origin = Origin(scale);
            return new Rect(origin.x + rect.x * scale.x, origin.y + rect.y * scale.y, rect.width * scale.x, rect.height * scale.y);
        }

        /// <summary>
        /// A touch's screen position (from the bottom left) in reference units.
        /// </summary>
        public Vector2 ToReference(Vector2 screenPosition)
        {
            Vector2 scale = Scale, origin = Origin(scale);
            return new Vector2((screenPosition.x - origin.x) / scale.x, (UnityEngine.Screen.height - screenPosition.y - origin.y) / scale.y);
        }
    }
}
