// Named by the interfaces' signatures only; nothing calls them yet.
namespace Extensions
{
    public struct Vector3Double
    {
    }

    public struct TextureSize
    {
    }
}
