/*
 * Declares GameRwType, six item kinds numbered from zero, and OutfitType, whose outfit categories
 * are explicitly numbered one to five.
 */
namespace ServerFramework.Database
{
    public enum GameRwType
    {
        Ball,
        Jersey,
        Cash,
        Bottles, 
        TryBall,
        Court,
    }

    [System.Flags]
    public enum OutfitType
    {
        Jersey = 1,
        Smoking = 2,
        Mascots = 3,
        Sweatshirts = 4,
        Tshirts = 5,
    }
}
