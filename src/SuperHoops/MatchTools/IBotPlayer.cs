/*
 * Defines a disposable bot that controls an attached APlayer puppet through start, stop and update
 * calls, fires a shot after an optional delay in seconds, and raises flick begin and end events.
 */
using System;
using SuperHoops.Physics;

namespace SuperHoops.MatchTools
{
    public interface IBotPlayer : IDisposable
    {
        event Action<BounceBallAnimator.SyncPack> OnFlickBegin;
        event Action<VectorN> OnFlickEnd;

        BotPlayerData Data { get; }
        bool UseGhostLayer { get; set; }

        void AttachPuppet(APlayer puppet);

        void StartPlay();

        void StopPlay();

        void Update();

        bool Shot(float afterInSeconds = 0);
    }
}
