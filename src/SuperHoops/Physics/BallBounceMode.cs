namespace SuperHoops.Physics
{
    /// <summary>
    /// Bouncing is zero, so an unset field of this type means bouncing.
    /// </summary>
    public enum BallBounceMode
    {
        /// <summary>bouncing</summary>
        Bouncing,
        /// <summary> Here we have free flickball </summary>
        Flick,

        /// <summary> Target with exact point </summary>
        CustomTarget,

        /// <summary> Flick with Sync Logic </summary>
        CustomFlickSync,
    }
}
