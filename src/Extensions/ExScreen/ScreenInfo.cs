namespace Extensions.ExScreen
{
    public static class ScreenInfo
    {
        /// <summary>
        /// The format of the screen's size: by its aspect first (2:3, 9:16 or 3:4), then by its
        /// width.
        /// </summary>
        public static ScreenFormat Format
        {
            get
            {
                float aspect = (float)UnityEngine.Screen.height / UnityEngine.Screen.width;
                if (aspect > 1.65f)
                    return UnityEngine.Screen.width >= 1080 ? ScreenFormat._1080_1920 : ScreenFormat._640_1136;
                if (aspect > 1.42f)
                    return ScreenFormat._640_960;
                return UnityEngine.Screen.width >= 1536 ? ScreenFormat._1536_2048 : ScreenFormat._768_1024;
            }
        }

        /// <summary>
        /// The canvas a format is laid out on: paired formats share the larger one's.
        /// </summary>
        public static Size CanvasSize(ScreenFormat format)
        {
            switch (format)
            {
                case ScreenFormat._640_960:
                    return new Size(640, 960);
                case ScreenFormat._640_1136:
                case ScreenFormat._1080_1920:
                    return new Size(1080, 1920);
                default:
                    return new Size(1536, 2048);
            }
        }
    }
}
