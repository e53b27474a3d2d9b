// Named by the interfaces' signatures only; nothing calls it yet.
namespace Extensions.Math
{
    public struct Matrix4x4Double
    {
    }
}
