/*
 * Defines a disposable score system that holds score, energy, hit and miss streaks and a
 * multiplier, is stepped by Update and cleared by Reset, and exports its state as a ScoreSyncPack
 * that is applied back through Sync; IScoreSyncPack describes a versioned snapshot of the same
 * values.
 */
using System;

namespace SuperHoops.ScoreEngine
{
    public interface IScoreSyncPack
    {
        short VersionID { get; }
        int Score { get; }
        float Energy { get; }
        int ConsequtiveScore { get; }
        int ConsequtiveMiss { get; }
        int Multiply { get; }
    }

    public interface IScoreSystem : IDisposable
    {
        int Score { get; }
        int Energy { get; }
        float EnergyNormal { get; }
        EnergyLevel EnergyLevel { get; }
        int ConsequtiveScore { get; }
        int ConsequtiveMiss { get; }
        int Multiply { get; }
        ScoreSyncPack SyncPack { get; }
        void Sync(ScoreSyncPack pack, bool syncAnyWay = false, bool syncToMax = true);

        bool ForSync { get; set; }
        void Update(float deltaTime);
        void Reset();
    }
}
