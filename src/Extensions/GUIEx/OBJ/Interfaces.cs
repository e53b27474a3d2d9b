/*
 * Contracts for the object-based GUI layer: camera depth ordering, material and scroll flags,
 * layout instancing, sprite info and links, and list items filled with data by index.
 */
using Extensions.GUIEx.OBJ;
using Extensions.InputEngine.Emulator;

using System;

using UnityEngine;

namespace Extensions.GUIEx.OBJ
{
    public interface ICameraDepth : IGUIObject
    {
        GUICamera Camera { get; }

        float DrawIndex { get; set; }

        void RefreshDepth();
    }

    [Flags]
    public enum MaterialFlags
    { Transparent = 1 << 0, Colored = 1 << 1, PixelSnap = 1 << 2, RenderTexture = 1 << 3 }

    [Flags]
    public enum ScrollOrientation
    {
        /// <summary>
        /// Both is 3 (Vertical 1 | Horizontal 2), so it tests true for either single orientation.
        /// </summary>
        Vertical = 1 << 0, Horizontal = 1 << 1, Both = Vertical | Horizontal
    }

    public interface IOBJLayoutControl
    {
        IControl[] Instantiate();
    }

    public interface ISpriteInfo
    {
        int ID { get; }
        Rect Size { get; }
    }

    public interface ISpriteLink
    {
        Sprite Sprite { get; }
    }

    #region ListItems

    public interface IListItem:IControl, IGUIObject
    {
        void SetData(int index, object data);

        object Data { get; }
        int Index { get; }
    }

    /// <summary>
    /// An IInstanceCreator that builds IListItem from object init data and also exposes an ItemSize
    /// vector.
    /// </summary>
    public interface IListItemInstanceCreator : Extensions.Collections.Generic.IInstanceCreator<IListItem, object>
    {
        Vector2 ItemSize { get; }
    }

    #endregion
}
