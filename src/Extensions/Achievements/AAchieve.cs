// Named by the interfaces' signatures only; nothing calls it yet.
namespace Extensions.Achievements
{
    public abstract class AAchieve
    {
    }
}
