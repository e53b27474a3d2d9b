using System.Collections.Generic;
using UnityEngine;

namespace Extensions.Fonts
{
    public enum FontType
    {
        FolioStd_FL_Dynamic,
        FolioStd_FL_Dynamic_ShadowEffect
    }

    /// <summary>
    /// The GUI's fonts by type. No font files ship with these scripts: each type is a blank
    /// placeholder dynamic font named after it.
    /// </summary>
    public class FontResources
    {
        public static readonly FontResources Instance = new FontResources();

        private readonly Dictionary<FontType, IFont> _fonts = new Dictionary<FontType, IFont>();

        public IFont this[FontType type]
        {
            get
            {
                IFont font;
                if (!_fonts.TryGetValue(type, out font))
                {
                    font = new DynamicFont(new Font(type.ToString()));
                    _fonts[type] = font;
                }
                return font;
            }
        }

        /// <summary>
        /// A dynamic font is drawn at any size, so it has no size of its own.
        /// </summary>
        private class DynamicFont : IFont
        {
            public DynamicFont(Font font)
            {
                Font = font;
            }

            public int FontSize
            {
                get { return 0; }
            }

            public Font Font { get; private set; }

            public bool IsDynamic
            {
                get { return true; }
            }

            public bool UseDefaultMaterial
            {
                get { return true; }
            }

            public int CompareTo(IFont other)
            {
                return FontSize.CompareTo(other.FontSize);
            }
        }
    }
}
