using UnityEngine;

namespace Extensions
{
    public interface IScreenIndexableTextureItem
    {
        ExScreen.ScreenFormat Format { get; }
        Texture2D Texture { get; }
        TextureSize Size { get; }
    }
}

namespace Extensions.ExScreen
{
    /// <summary>
    /// Screen Formats
    /// </summary>
    public enum ScreenFormat
    {
        /// <summary>
        /// Members start with an underscore because a C# identifier cannot begin with a digit.
        /// </summary>
        _All,
        _640_960,
        _640_1136,
        _1080_1920,
        _768_1024,
        _1536_2048
    }

    public enum ScaleMode
    {
        None,
        ScaleToFit,
        ScaleToFill,
        ScaleDown,
        StretchToFill
    }
}
