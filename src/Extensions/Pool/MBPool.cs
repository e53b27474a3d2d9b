// Named by the interfaces' signatures only; nothing calls it yet.
namespace Extensions.Pool
{
    public class MBPool
    {
    }
}
