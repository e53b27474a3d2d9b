// Named by the interfaces' signatures only; nothing calls it yet.
namespace SuperHoops.MatchTools
{
    public abstract class APlayer
    {
    }
}
