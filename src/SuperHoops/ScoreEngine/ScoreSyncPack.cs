// Named by the interfaces' signatures only; nothing calls it yet.
namespace SuperHoops.ScoreEngine
{
    public class ScoreSyncPack
    {
    }
}
