/*
 * Resource component for a Unity Transform whose Parrent stage component can only be set, never
 * read.
 */
using Extensions.Resources.Interfaces;

using UnityEngine;

namespace Extensions.Resources.Levels.Interfaces
{
    public interface ILevelResourceComponent : IResourceComponent<Transform>
    {
        IStageResourcesComponent Parrent { set; }
    }
}
