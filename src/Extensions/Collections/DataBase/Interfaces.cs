/*
 * Contract for an indexed data source that reports its load state and last load time, and raises
 * events on a full update or a single item change by index.
 */
using System;

namespace Extensions.Collections.DataBase
{
    public enum DataBaseLoadState
    {
        Loading = 0,
        Loaded,
        Empty,
        Error
    }

    public interface IDataBase
    {
        event Action OnDataUpdated;
        event Action<int> OnListItemUpdated;

        int Count { get; }
        DataBaseLoadState LoadStatus { get; }
        float LastLoadedTime { get; }
        
        void Update();

        object this[int index] { get;}
    }
}
