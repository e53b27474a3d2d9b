namespace ServerFramework.Database
{
    /// <summary>
    /// One reward item of a daily reward day.
    /// </summary>
    public abstract class AGameRwItem
    {
        public abstract GameRwType Type { get; }
    }

    public class GameRwItemCash : AGameRwItem
    {
        public GameRwItemCash(int amount)
        {
            Amount = amount;
        }

        public override GameRwType Type
        {
            get { return GameRwType.Cash; }
        }

        public int Amount { get; private set; }
    }

    public class GameRwItemBottles : AGameRwItem
    {
        public GameRwItemBottles(int amount)
        {
            Amount = amount;
        }

        public override GameRwType Type
        {
            get { return GameRwType.Bottles; }
        }

        public int Amount { get; private set; }
    }

    public class GameRwItemJersey : AGameRwItem
    {
        public override GameRwType Type
        {
            get { return GameRwType.Jersey; }
        }
    }
}
