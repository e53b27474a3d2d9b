/*
 * Contracts for fonts that can be compared with each other, and a container that returns a font by
 * size or a dynamic one.
 */
using System;

using UnityEngine;

namespace Extensions.Fonts
{
    public interface IFont:IComparable<IFont>
    {
        int FontSize { get; }
        Font Font { get; }

        bool IsDynamic { get; }
        bool UseDefaultMaterial { get; }
    }

    public interface IFontContainer
    {
        IFont this[int size] { get; }
        IFont Dynamic { get; }
        bool ContainDynamic { get; }
    }
}
