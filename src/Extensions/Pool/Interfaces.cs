/*
 * Pooling contracts. A generic IPool creates items with Instantiate and accepts them with Recycle,
 * raising events for both and tracking a buffer, an overflow state and a count of created items.
 * IPoolItem and the GameObject and MonoBehaviour element interfaces give pooled objects start,
 * stop, activate and deactivate hooks.
 */
using System;

using UnityEngine;

namespace Extensions.Pool
{
    public interface IActivator<in TArgument>
    {
        void Deactivate(TArgument arg);
        void Activate(TArgument arg);
    }

    public interface IPoolItem
    {
        event PoolEventHandler OnStart;
        event PoolEventHandler OnStop;

        bool Available { get; }
        int ID { get; }
        object Object { get; }

        bool Destroy();
        void Start();
        void Start(Vector3 position, Quaternion rotation);
        void Start(object settings);

        void Stop();
    }

    /// <summary>
    /// Shared by pool and pool item events. The IPoolEvent argument exposes the affected item as
    /// object, so handlers must cast it.
    /// </summary>
    public delegate void PoolEventHandler(object sender, IPoolEvent Event);

    public interface IPoolEvent
    {
        object Item { get; }
    }

    public interface IPool<TPoolItem>
    {
        event PoolEventHandler OnRecycled;
        event PoolEventHandler OnInstantiated;

        bool AllowOverflow { get; set; }

        int Count { get; }
        int Created { get; }
        int ID { get; }
        
        int Buffer { get; set; }
        string Name { get; set; }
        bool Overflow { get; }

        TPoolItem Instantiate();
        TPoolItem Instantiate(object createSettings);

        bool Recycle(TPoolItem itm);
        void Clear(bool removeContain);
    }

    public interface IOPoolElement
    {
        void OnGOCreate();
        void OnGOActivate();
        void OnGODeactivate();
    }

    public interface IMBPoolElement
    {
        bool Pooled { get; set; }

        /// <summary>
        /// OnMBCreate receives the MBPool, so the element can refer to that pool later.
        /// </summary>
        void OnMBCreate(MBPool pool);
        void OnActivate();
        void OnDeactivate();
        void Destroy();
    }

    /// <summary>
    /// Specializes IPool for GameObject and adds an Instantiate overload that takes a position and
    /// rotation.
    /// </summary>
    public interface IObjectPool : IPool<GameObject>
    {
        GameObject Instantiate(Vector3 position, Quaternion rotation);
    }
}
