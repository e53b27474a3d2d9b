namespace UnityStandardAssets.ImageEffects
{
    /// <summary>
    /// Chooses between the basic and the complex tweak mode for the effect.
    /// </summary>
    public enum TweakMode34
    {
        Basic = 0,
        Complex = 1,
    }
}
