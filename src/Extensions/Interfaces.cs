/*
 * Shared small contracts: screen-format textures, async progress, double-precision planes,
 * covariant getters and indexer setters, and draw limits built from a matrix and a GUI container.
 * A second namespace holds the screen format and scale mode enums.
 */
using System;

using UnityEngine;

namespace Extensions
{
    public interface IScreenIndexableTextureItem
    {
        ExScreen.ScreenFormat Format { get; }
        Texture2D Texture { get; }
        TextureSize Size { get; }
    }

    public interface IAsyncOperation
    {
        float Progress { get; }
        bool IsDone { get; }
    }

    public interface IPlane
    {
        Vector3Double Normal { get; }
        Vector3Double Origin { get; }
    }

    /// <summary>
    /// The getter interfaces mark the result out (covariant) and the index in (contravariant). The
    /// setter interfaces leave TReturnType invariant.
    /// </summary>
    public interface IObjectGetter<out TContainValue>
    {
        TContainValue Object { get; }
    }

    public interface IIndexableGetter<in TIndexType, out TReturnType>
    {
        TReturnType this[TIndexType index] { get; }
    }

    public interface IIndexableSetter<in TIndexType, TReturnType>
    {
        TReturnType this[TIndexType index] { set; }
    }

    public interface IIndexableMatrixGetter<in TIndexType, out TReturnType>
    {
        TReturnType this[TIndexType row, TIndexType column] { get; }
    }

    public interface IIndexableMatrixSetter<in TIndexType, TReturnType>
    {
        TReturnType this[TIndexType row, TIndexType column] { set; }
    }

    public interface IDrawLimits
    {
        Matrix4x4 Matrix { get; }

        GUIEx.IGUIContainer Container { get; }
    }

    /// <summary>
    /// Because it is internal, only this assembly can implement or use it.
    /// </summary>
    internal interface IVelocityGetable
    {
        Vector3 GetVelocity { get; }
    }
}

namespace Extensions.ExScreen
{
    /// <summary>
    /// Screen Formats
    /// </summary>
    public enum ScreenFormat
    {
        /// <summary>
        /// _All is 0, so an unset ScreenFormat reads as _All.
        /// </summary>
        _All,
        _640_960,
        _640_1136,
        _1080_1920,
        _768_1024,
        _1536_2048
    }

    public enum ScaleMode
    {
        None,
        ScaleToFit,
        ScaleToFill,
        ScaleDown,
        StretchToFill
    }
}
