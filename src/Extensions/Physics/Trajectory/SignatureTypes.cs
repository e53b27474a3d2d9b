// Named by the interfaces' signatures only; nothing calls them yet.
namespace Extensions.Physics.Trajectory
{
    public struct PositionVelocityPair
    {
    }

    public class WorldPhysics
    {
    }

    public struct BounceSettings
    {
    }
}
