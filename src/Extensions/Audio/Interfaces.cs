/*
 * Defines the audio contracts. A player, keyed by generic source and clip keys, hands out
 * IAudioSource wrappers around Unity's AudioSource. Any source slot can be converted into a pool
 * of 2D or 3D instances, held by an IAudioSource2DManager or IAudioSource3DManager. These managers
 * are sources themselves and declare RemoveSource and ResumeSource for single instances. Playback
 * and fading on pooled instances return IEnumerator, so they can be run as Unity coroutines.
 * IAudioPlayerMode groups clips by key for each mode.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Extensions.Audio
{
    public interface IAudioClip
    {
        AudioClip Clip { get; }
        bool Enable { get; set; }
    }

    public delegate void PlayerSoundChangeHander();

    /// <summary>
    /// TModeType is invariant because Mode is both read and written. TSourceType and TClipType are
    /// contravariant because they appear only as inputs.
    /// </summary>
    public interface IAudioPlayer<TModeType, in TSourceType, in TClipType>
    {
        event PlayerSoundChangeHander OnSoundChange;

        IAudioSource PlayClip(TSourceType source, TClipType clip);

        IAudioSource PlayClip(TSourceType source, TClipType clip, float volume);

        IAudioSource Play3DClip(TSourceType source, TClipType clip);

        IAudioSource Play3DClip(TSourceType source, TClipType clip, float volume);

        IAudioSource Play3DClip(TSourceType source, TClipType clip, float volume, Vector3 position);

        /// <summary>
        /// PlayBGMusic is the only play method that takes no source key.
        /// </summary>
        IAudioSource PlayBGMusic(TClipType clip, float volume, bool loop);

        IAudioSource PlaySoundLast(TSourceType source);

        IAudioSource PlaySoundLast(TSourceType source, float volume);

        IAudioSource PlayOneShot(TSourceType source, TClipType clip, float volume);

        bool Pause(TSourceType source);

        bool Stop(TSourceType source);

        IAudioSource GetSource(TSourceType source);

        bool AddSource(TSourceType source);

        bool AddClip(TClipType type, IAudioClip clip);

        IAudioClip GetClip(TClipType clip);

        /// <summary>
        /// Each dimension has four overloads. One takes an existing manager, and the others take an
        /// initial capacity, optionally a max capacity and an instance creator.
        /// </summary>
        void ConvertSourceToPool3D(TSourceType type, IAudioSource3DManager externalSource);

        void ConvertSourceToPool3D(TSourceType type, int initiatedCapacity);

        void ConvertSourceToPool3D(TSourceType type, int initiatedCapacity, int maxCapacity);

        /// <summary>
        /// The 3D creator is an AInstanceCreator with IAudioSource3DManager as its second type
        /// argument. The 2D overload uses the single-argument form.
        /// </summary>
        void ConvertSourceToPool3D(TSourceType type, int initiatedCapacity, int maxCapacity, 
                                Collections.Generic.AInstanceCreator<IAudioSource3D, IAudioSource3DManager> instanceCreator);

        void ConvertSourceToPool2D(TSourceType type, IAudioSource2DManager externalSource);

        void ConvertSourceToPool2D(TSourceType type, int initiatedCapacity);

        void ConvertSourceToPool2D(TSourceType type, int initiatedCapacity, int maxCapacity);

        void ConvertSourceToPool2D(TSourceType type, int initiatedCapacity, int maxCapacity, Collections.Generic.AInstanceCreator<IAudioSource2D> instanceCreator);

        /// <summary>
        /// Clips is typed as object, so callers must cast it to the concrete collection before use.
        /// </summary>
        object Clips { get; }

        bool Effects { get; set; }
        bool BGMusic { get; set; }
        float BGMusicVolume { get; set; }
        float EffectsVolume { get; set; }

        TModeType Mode { get; set; }
    }

    public interface IAudioSource
    {
        /// <summary>
        /// The lower-case names mirror Unity's AudioSource members, except that clip is typed
        /// IAudioClip instead of AudioClip.
        /// </summary>
        float pitch { get; set; }
        bool isPlaying { get; }

        bool loop { get; set; }
        bool playOnAwake { get; set; }

        IAudioClip clip { get; set; }

        /// <summary>
        /// Gives direct access to the Unity AudioSource for anything the wrapper does not expose.
        /// </summary>
        AudioSource Original { get; }

        float volume { get; set; }

        /// <summary>
        /// Play returns an IAudioSource, so calls can be chained.
        /// </summary>
        IAudioSource Play();

        void Pause();

        void Stop();

        IAudioSource PlayOneShot(IAudioClip clip);
    }

    /// <summary>
    /// Because it extends IAudioSource, a 3D pool manager fits wherever a plain source is expected.
    /// InitialCapacity and MaxCapacity stay settable after creation.
    /// </summary>
    public interface IAudioSource3DManager : IAudioSource
    {
        Transform Transform { get; }
         IAudioSource3D Play3DClip(IAudioClip audioClip);
         IAudioSource3D Play3DClip(IAudioClip audioClip, float volume);
         IAudioSource3D Play3DClip(IAudioClip audioClip, float volume, Vector3 position);
         void RemoveSource(IAudioSource3D source);
         void ResumeSource(IAudioSource3D source);
         int InitialCapacity { get; set; }
        int MaxCapacity { get; set; }
    }

    public interface IAudioSource2DManager : IAudioSource
    {
        Transform Transform { get; }
       
        IAudioSource2D PlayClip();
        void RemoveSource(IAudioSource2D source);
        void ResumeSource(IAudioSource2D source);
        int InitialCapacity { get; set; }
        int MaxCapacity { get; set; }
    }

    /// <summary>
    /// Play3DClip has three overloads: one uses the current clip, one takes an IAudioClip and one
    /// takes a raw Unity AudioClip, each with volume and position.
    /// </summary>
    public interface IAudioSource3D : IAudioSource
    {
        int InstanceID { get; }
        void DestroySelf();

        bool CanDestroyAfterPlay { get; set; }
        bool Available { get; }

        System.Collections.IEnumerator FadeOutAndStop(float duration);

        System.Collections.IEnumerator Play3DClip(float volume, Vector3 position);

        System.Collections.IEnumerator Play3DClip(IAudioClip audioClip, float volume, Vector3 position);

        System.Collections.IEnumerator Play3DClip(AudioClip audioClip, float volume, Vector3 position);
    }

    /// <summary>
    /// This is the 2D counterpart of IAudioSource3D. It has no position parameters, and its
    /// PlayClip takes no clip argument.
    /// </summary>
    public interface IAudioSource2D : IAudioSource
    {
        int InstanceID { get; }
        void DestroySelf();

        bool CanDestroyAfterPlay { get; set; }
        bool Available { get; }

        System.Collections.IEnumerator FadeOutAndStop(float duration);

        System.Collections.IEnumerator PlayClip();
    }

    /// <summary>
    /// Both type parameters must implement IComparable, IFormattable and IConvertible, which every
    /// enum does, so enum keys fit. The mode type is covariant and the clip key contravariant.
    /// </summary>
    public interface IAudioPlayerMode<out TAudioPlayerMode, in TAudioClipType> : System.Collections.Generic.IEnumerable<IAudioClip>
        where TAudioPlayerMode : IComparable, IFormattable, IConvertible
        where TAudioClipType : IComparable, IFormattable, IConvertible
    {
        TAudioPlayerMode Mode { get; }

        bool ContainsKey(TAudioClipType key);

        bool Enable { get; set; }

        /// <summary>
        /// The indexer is read-write and keyed by clip type. ContainsKey lets a caller test a key
        /// before indexing.
        /// </summary>
        IAudioClip this[TAudioClipType key] { get; set; }
    }
}
