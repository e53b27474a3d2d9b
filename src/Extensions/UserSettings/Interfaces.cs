/*
 * User setting contracts: one key and value, a multi-key setting filled from an IContainer, and an
 * indexer over settings.
 */
using Extensions.Collections.Generic;

namespace Extensions.UserSettings
{
    public interface IUserSettingMulti<out TKey, TValue> : IUserSetting<TKey, TValue>
    {
        void Set(IContainer<TKey, TValue> container);

        int KeyCount { get; }
    }

    public interface IUserSetting<out TKey, TValue>
    {
        TKey Key { get; }
        TValue Value { get; set; }
    }

    public interface IUserSettings<in TKey, TValue>
    {
        TValue this[TKey index] { get; set; }
    }
}
