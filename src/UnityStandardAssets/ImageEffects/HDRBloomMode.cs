/*
 * Selects HDR handling for bloom: automatic, forced on, or off.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum HDRBloomMode
    {
        Auto,
        On,
        Off,
    }
}
