using System;

using UnityEngine;

namespace Extensions
{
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
    /// Covariant, so an IObjectGetter&lt;Derived&gt; can be used as an IObjectGetter&lt;Base&gt;.
    /// </summary>
    public interface IObjectGetter<out TContainValue>
    {
        TContainValue Object { get; }
    }

    public interface IIndexableGetter<in TIndexType, out TReturnType>
    {
        TReturnType this[TIndexType index] { get; }
    }

    /// <summary>
    /// Setters keep TReturnType invariant because it is an input here, while the getter versions
    /// declare it out.
    /// </summary>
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
    /// Internal, so it is visible only inside this assembly.
    /// </summary>
    internal interface IVelocityGetable
    {
        Vector3 GetVelocity { get; }
    }

}
