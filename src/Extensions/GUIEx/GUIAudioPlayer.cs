using System;
using System.Collections.Generic;
using Extensions.Audio;
using UnityEngine;

namespace Extensions.GUIEx
{
    public enum AudioSourceType
    {
        GUI
    }

    public enum AudioClipType
    {
        GUI_Tap,
        GUI_Victory
    }

    /// <summary>
    /// Plays the GUI's clips, each source on an AudioSource of its own. No sound files ship with
    /// these scripts: each clip type is a blank placeholder clip named after it.
    /// </summary>
    public class GUIAudioPlayer
    {
        private readonly Dictionary<AudioSourceType, AudioSource> _sources = new Dictionary<AudioSourceType, AudioSource>();
        private readonly Dictionary<AudioClipType, AudioClip> _clips = new Dictionary<AudioClipType, AudioClip>();

        public GUIAudioPlayer(GameObject host)
        {
            foreach (AudioSourceType source in Enum.GetValues(typeof(AudioSourceType)))
                _sources[source] = host.AddComponent<AudioSource>();
            foreach (AudioClipType clip in Enum.GetValues(typeof(AudioClipType)))
                _clips[clip] = new AudioClip { name = clip.ToString() };
        }

        public AudioSource PlayClip(AudioSourceType source, AudioClipType clip)
        {
            return PlayClip(source, clip, AudioPlayerInitialData.VOLUME);
        }

        public AudioSource PlayClip(AudioSourceType source, AudioClipType clip, float volume)
        {
            AudioSource audio = _sources[source];
            audio.clip = _clips[clip];
            audio.volume = volume;
            audio.Play();
            return audio;
        }
    }
}
