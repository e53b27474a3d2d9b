/*
 * Resource contracts: a keyed lookup that returns one value, or an array for an array of keys; a
 * component holding one object reached by a string address; and a list component wrapping an
 * IContainer.
 */
namespace Extensions.Resources.Interfaces
{
    public interface IResources<in TContainKey, out TContainValue>
    {
        TContainValue this[TContainKey key]{ get; }
        TContainValue[] this[TContainKey[] keys] { get; }

        bool DestroyAll();
        bool Destroy(TContainKey key);
    }

    public interface IResourceComponent<out TValue> : IObjectGetter<TValue>
    {
        string Address { get; }

        bool Destroy();

        void Reload();
    }

    public interface IResourceComponentList<out TContainerType, in TContainerKey, out TContainerValue>
        : IResourceComponent<TContainerValue> where TContainerType : Collections.Generic.IContainer<TContainerKey, TContainerValue>
    {
        TContainerType Container { get; }

        TContainerValue this[TContainerKey key] { get; }
    }
}
