/*
 * Describes straight segments linked to their neighbours through Next and Prev, each with
 * endpoints, length, direction and a facing rotation.
 */
using UnityEngine;

namespace Extensions.Effects.RunningFeed
{
    public interface ILine
    {
        float Length { get; }

        ILine Next { get; }
        ILine Prev { get; }

        Vector3 Start { get; }
        Vector3 End { get; }

        Vector3 Direction { get; }
        Quaternion LookRotation { get; }
    }

    public enum CullSettings
    {
        Back, Front
    }
}
