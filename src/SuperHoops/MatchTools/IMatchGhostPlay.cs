/*
 * Defines a disposable ghost-play controller that drives an attached APlayer puppet, can take an
 * optional IScoreSystem to sync, exposes the player state pack, and raises position, flick-begin
 * and flick-end events carrying their packs.
 */
using UnityEngine;
using System;
using SuperHoops.Physics;
using SuperHoops.ScoreEngine;

namespace SuperHoops.MatchTools
{
    public interface IMatchGhostPlay : IDisposable
    {
        event Action<ShootPositionPack> OnPositionChange;
        event Action<BounceBallSyncronizerPack> OnFlickBegin;
        event Action<ShootBallPack> OnFlickEnd;

        APlayerState.SyncPack PlayerState { get; }
        bool UseGhostLayer { get; set; }

        void AttachPuppet(APlayer puppet, IScoreSystem scoreSystemToSync = null);
        void StartPlay();
        void StopPlay();
        void Update();
    }
}
