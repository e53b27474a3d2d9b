/*
 * Generic building blocks: a factory that creates instances with or without init data, and a
 * keyed, enumerable container that takes a Use callback through ToUseForAll.
 */
using System.Collections.Generic;

namespace Extensions.Collections.Generic
{
    public delegate void Use<in TContainerValue>(TContainerValue val);

    public interface IInstanceCreator<out TInstance, in TInitData>
    {
        TInstance CreateNew();
        TInstance CreateNew(TInitData initializeData);
    }

    public interface IContainer<in TContainerKey, TContainerValue> : IEnumerable<TContainerValue>
    {
        TContainerValue this[TContainerKey key] { get; set; }

        TContainerValue GetValue(TContainerKey key);

        /// <summary>
        /// This property is typed with the abstract AInstanceCreator, not the IInstanceCreator
        /// interface declared above.
        /// </summary>
        AInstanceCreator<TContainerValue> InstanceCreator { get; }

        bool ContainsKey(TContainerKey key);
        bool ContainsValue(TContainerValue value);

        void ToUseForAll(Use<TContainerValue> useHandler);

        int Count { get; }
    }
}
