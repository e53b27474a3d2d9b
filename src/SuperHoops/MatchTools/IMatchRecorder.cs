/*
 * Defines a disposable match recorder whose Save turns an APlayerState into bytes.
 */
using System;

namespace SuperHoops.MatchTools
{
    public interface IMatchRecorder : IDisposable
    {
        void StartRecord();
        void StopRecording();
        byte[] Save(APlayerState state);
    }
}
