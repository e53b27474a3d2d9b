/*
 * Resource component that yields an IFont. It can be compared both to an int and to another
 * IFontInResources, and repeats the font flags of IFont.
 */
using Extensions.Resources.Interfaces;

using UnityEngine;
using Extensions.Fonts;
using Extensions.Collections.DataBase;
using System;

namespace Extensions.Resources.Fonts
{
    public interface IFontInResources : IResourceComponent<Extensions.Fonts.IFont>, IComparable<int>, IComparable<IFontInResources>
    {
        int FontSize { get;}
        bool IsDynamic { get; }
        bool UseDefaultMaterial { get; }
    }
}
