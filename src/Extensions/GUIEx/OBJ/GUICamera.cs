// Named by the interfaces' signatures only; nothing calls it yet.
namespace Extensions.GUIEx.OBJ
{
    public class GUICamera
    {
    }
}
