/// <summary>
/// The game's shared settings.
/// </summary>
public static class GameInfo
{
    public static class GUI
    {
        public static class Color
        {
            public static readonly UnityEngine.Color ShadowsBlack = new UnityEngine.Color(0, 0, 0, 0.6f);
        }
    }
}
