namespace SuperHoops.MatchTools
{
    public abstract class APlayerState
    {
        /// <summary>
        /// What a player brings to a match: its ball, the ball's upgrade indexes and its outfit.
        /// </summary>
        public class SyncPack
        {
            public string Name;
            public int BallID;
            public int UpgradesCameraSpeedIndex;
            public int UpgradesGripIndex;
            public int UpgradesBallWeightIndex;
            public int OutfitID;
            public int BallSuperPower;
            public int BallEffect;
        }
    }
}
