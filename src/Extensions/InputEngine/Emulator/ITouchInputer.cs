/*
 * Mirrors the member names of Unity's Input touch API but returns the emulator's own Touch type.
 */
using UnityEngine;

namespace Extensions.InputEngine.Emulator
{
    public interface ITouchInputer
    {
        int touchCount { get; }
        Touch[] touches { get; }
        Touch GetTouch(int index);
    }
}
