// Named by the interfaces' signatures only; nothing calls it yet.
namespace Extensions.InputEngine
{
    public class TouchEngine
    {
    }
}
