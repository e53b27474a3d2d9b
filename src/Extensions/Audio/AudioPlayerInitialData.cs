/*
 * Default settings for audio playback: volume 0.9, pitch 1, no looping and no play on awake.
 */
namespace Extensions.Audio
{
    public static class AudioPlayerInitialData
    {
        public const float VOLUME = 0.9f;
        public const bool PLAY_ON_AWAKE = false;
        public const bool LOOP = false;
        public const float PITCH = 1f;
    }
}
