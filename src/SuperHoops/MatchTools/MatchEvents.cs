/*
 * Holds the byte identifiers for shoot, position, ball-sync and score pack message types.
 */
namespace SuperHoops.MatchTools
{
    public static class MatchEvents
    {
        public const byte SHOOT_BALL_PACK_ID = 124;
        public const byte SHOOT_POSITION_PACK_ID = 156;
        public const byte BALL_SYNCRONIZER_PACK_ID = 17;
        public const byte SCORE_SYSTEM_PACK_ID = 176;
    }
}
