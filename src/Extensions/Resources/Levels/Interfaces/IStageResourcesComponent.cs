// Named by the interfaces' signatures only; nothing calls it yet.
namespace Extensions.Resources.Levels.Interfaces
{
    public interface IStageResourcesComponent
    {
    }
}
