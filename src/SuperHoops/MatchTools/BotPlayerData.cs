using UnityEngine;

namespace SuperHoops.MatchTools
{
    /// <summary>
    /// How a recorded opponent plays: its state and the settings of its shots.
    /// </summary>
    public class BotPlayerData
    {
        public string Name;
        public APlayerState.SyncPack State;
        public Vector3 ShotOffset;
        public float Percission;
        public float GoalAngle;
        public float MissAngle;
        public float GoalSphereRadius;
        public float MissSphereRadius;
        public Vector2 GoalSphereScaleSettings;
    }
}
