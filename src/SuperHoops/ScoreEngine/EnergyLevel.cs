namespace SuperHoops.ScoreEngine
{
    /// <summary>
    /// Starts at one, so a default value of zero matches no named level.
    /// </summary>
    public enum EnergyLevel
    {
        /// <summary> Energy level 1 </summary>
        Normal = 1,

        /// <summary> Energy level 2 </summary>
        Fire = 2,

        /// <summary> Energy level 3 </summary>
        Electricity = 3,

        /// <summary> Energy level 4 </summary>
        Atom = 4
    }
}
