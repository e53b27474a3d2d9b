/*
 * Holds the shop's ball table as static data, built once when the class is first used.
 * ShopBallTable keeps the balls in an array, and Find scans that array for an id. Callers get the
 * shared ShopBall objects themselves, whose fields are public and writable even though the table
 * field is readonly.
 */
namespace ServerFramework
{
    /// <summary>
    /// The game's shop tables.
    /// </summary>
    public static class PlayerDataBase
    {
        /// <summary>
        /// The ids run from 1 to 8 with no gaps, each start level is at most its maximum, and
        /// SuperPower is always the id minus one.
        /// </summary>
        public static readonly ShopBallTable ShopBalls = new ShopBallTable(
            new ShopBall { ID = 1, SSpeed = 1, MSpeed = 3, SGrip = 1, MGrip = 3, SWeight = 1, MWeight = 3, SuperPower = 0 },
            new ShopBall { ID = 2, SSpeed = 1, MSpeed = 4, SGrip = 1, MGrip = 3, SWeight = 1, MWeight = 4, SuperPower = 1 },
            new ShopBall { ID = 3, SSpeed = 2, MSpeed = 4, SGrip = 1, MGrip = 4, SWeight = 2, MWeight = 4, SuperPower = 2 },
            new ShopBall { ID = 4, SSpeed = 2, MSpeed = 5, SGrip = 2, MGrip = 5, SWeight = 1, MWeight = 4, SuperPower = 3 },
            new ShopBall { ID = 5, SSpeed = 3, MSpeed = 5, SGrip = 2, MGrip = 5, SWeight = 2, MWeight = 5, SuperPower = 4 },
            new ShopBall { ID = 6, SSpeed = 3, MSpeed = 5, SGrip = 3, MGrip = 5, SWeight = 3, MWeight = 5, SuperPower = 5 },
            new ShopBall { ID = 7, SSpeed = 1, MSpeed = 5, SGrip = 1, MGrip = 5, SWeight = 1, MWeight = 5, SuperPower = 6 },
            new ShopBall { ID = 8, SSpeed = 4, MSpeed = 5, SGrip = 4, MGrip = 5, SWeight = 4, MWeight = 5, SuperPower = 7 });

        /// <summary>
        /// A ball of the shop: its upgrade levels start at S* and go up to M*.
        /// </summary>
        public class ShopBall
        {
            public int ID;
            public int SSpeed, MSpeed;
            public int SGrip, MGrip;
            public int SWeight, MWeight;
            public int SuperPower;
        }

        public class ShopBallTable
        {
            private readonly ShopBall[] _balls;

            public ShopBallTable(params ShopBall[] balls)
            {
                _balls = balls;
            }

            /// <summary>
            /// The ball with that id, or null.
            /// </summary>
            public ShopBall Find(int ballID)
            {
                // This is a linear scan: the first ball with a matching id wins. An id outside 1
                // to 8, such as 0 or 9, falls through to null.
                foreach (ShopBall ball in _balls)
                    if (ball.ID == ballID)
                        return ball;
                return null;
            }
        }
    }
}
