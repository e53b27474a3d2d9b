/*
 * Abstract factories that create instances with or without init data; the one-parameter form fixes
 * that data to object.
 */
namespace Extensions.Collections.Generic
{
    public abstract class AInstanceCreator<TInstance, TInitData> : IInstanceCreator<TInstance, TInitData>
    {
        public abstract TInstance CreateNew();

        public abstract TInstance CreateNew(TInitData initializeData);
    }

    public abstract class AInstanceCreator<TInstance> : AInstanceCreator<TInstance, object>
    {
    }
}
