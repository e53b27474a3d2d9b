/*
 * Models a daily reward item as a small class tree. Each concrete item reports a fixed GameRwType,
 * and the cash and bottle items also carry an Amount. The jersey item holds nothing but its type.
 */
namespace ServerFramework.Database
{
    /// <summary>
    /// One reward item of a daily reward day.
    /// </summary>
    public abstract class AGameRwItem
    {
        public abstract GameRwType Type { get; }
    }

    /// <summary>
    /// An item given as an amount.
    /// </summary>
    public abstract class AGameRwItemAmount : AGameRwItem
    {
        protected AGameRwItemAmount(int amount)
        {
            Amount = amount;
        }

        /// <summary>
        /// Only the constructor sets it, so an item keeps its amount. Nothing checks the value, so
        /// zero or negative amounts pass through.
        /// </summary>
        public int Amount { get; private set; }
    }

    public class GameRwItemCash : AGameRwItemAmount
    {
        public GameRwItemCash(int amount) : base(amount)
        {
        }

        public override GameRwType Type
        {
            get { return GameRwType.Cash; }
        }
    }

    public class GameRwItemBottles : AGameRwItemAmount
    {
        public GameRwItemBottles(int amount) : base(amount)
        {
        }

        public override GameRwType Type
        {
            get { return GameRwType.Bottles; }
        }
    }

    public class GameRwItemJersey : AGameRwItem
    {
        public override GameRwType Type
        {
            get { return GameRwType.Jersey; }
        }
    }
}
