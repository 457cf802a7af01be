/*
 * Declares void handler delegates for a source plus zero to five arguments, and a parameterless
 * Handler, matching the shapes AbstractEvent accepts.
 */
namespace CALTAVIA.Event {
    #region EventHandler

    // ---------- EventHandler

    public delegate void Handler();

    public delegate void Handler<TSource>(TSource source) where TSource: class;

    public delegate void Handler<TSource, TArg1>(TSource source, TArg1 arg1) where TSource: class;

    public delegate void Handler<TSource, TArg1, TArg2>(TSource source, TArg1 arg1, TArg2 arg2) where TSource : class;
    
    public delegate void Handler<TSource, TArg1, TArg2, TArg3>(TSource source, TArg1 arg1, TArg2 arg2, TArg3 arg3) where TSource : class;
    
    public delegate void Handler<TSource, TArg1, TArg2, TArg3, TArg4>(TSource source, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4) where TSource : class;
    
    public delegate void Handler<TSource, TArg1, TArg2, TArg3, TArg4, TArg5>(TSource source, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5) where TSource : class;
    
    /// <summary>
    /// Eight kinds in declaration order, EMPTY through SOURCE_ARG_5 and then GENERAL, the same
    /// order as AbstractEvent's eight _AddHandler overloads.
    /// </summary>
    internal enum HandlerType {
        EMPTY,
        SOURCE,
        SOURCE_ARG_1,
        SOURCE_ARG_2,
        SOURCE_ARG_3,
        SOURCE_ARG_4,
        SOURCE_ARG_5,
        GENERAL,
    }

    #endregion
}
