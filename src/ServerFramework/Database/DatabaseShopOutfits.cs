namespace ServerFramework.Database
{
    /// <summary>
    /// The shop's outfits: outfit id n wears the n-th jersey sprite.
    /// </summary>
    public static class DatabaseShopOutfits
    {
        public const int DEFAULT_OUTFIT_ID = 1;

        private static readonly int[] _JERSEY_SPRITES =
        {
            OBJSprite.Outfits_Jersey_01, OBJSprite.Outfits_Jersey_02, OBJSprite.Outfits_Jersey_03, OBJSprite.Outfits_Jersey_04,
            OBJSprite.Outfits_Jersey_05, OBJSprite.Outfits_Jersey_06, OBJSprite.Outfits_Jersey_07, OBJSprite.Outfits_Jersey_08,
            OBJSprite.Outfits_Jersey_09, OBJSprite.Outfits_Jersey_10, OBJSprite.Outfits_Jersey_11, OBJSprite.Outfits_Jersey_12,
            OBJSprite.Outfits_Jersey_13, OBJSprite.Outfits_Jersey_14, OBJSprite.Outfits_Jersey_15, OBJSprite.Outfits_Jersey_16
        };

        /// <summary>
        /// The id when it names an outfit, else the default outfit's id.
        /// </summary>
        public static int ValidateOrFallBack(int outfitID)
        {
            return outfitID >= 1 && outfitID <= _JERSEY_SPRITES.Length ? outfitID : DEFAULT_OUTFIT_ID;
        }
    }
}
