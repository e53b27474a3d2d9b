/*
 * Audio resource contract that exposes nothing but a string Address.
 */
using Extensions.Resources.Interfaces;

using UnityEngine;

namespace Extensions.Resources.Audio
{
    public interface IAudioClipRandomly
    {
        string Address { get; }
    }
}
