/*
 * Draw limits that also expose a GUICamera and a Unity Transform.
 */
using Extensions.GUIEx.OBJ;

using UnityEngine;

namespace Extensions
{
    public interface IOBJDrawLimits : IDrawLimits
    {
        GUICamera Camera { get; }

        Transform Transform { get; }
    }
}
