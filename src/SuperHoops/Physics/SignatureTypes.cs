// Named by the interfaces' signatures only; nothing calls them yet.
namespace SuperHoops.Physics
{
    public class BounceBallAnimator
    {
        public class SyncPack
        {
        }
    }

    public struct VectorN
    {
    }

    public class ShootPositionPack
    {
    }

    public class BounceBallSyncronizerPack
    {
    }

    public class ShootBallPack
    {
    }
}
