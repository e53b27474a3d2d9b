namespace OnlineArcade.DST
{
    public static class DSTManager
    {
        /// <summary>
        /// Every player of the online distance mode plays with this ball of the shop.
        /// </summary>
        public const int OA_DIST_BALL_ID = 5;
    }
}
