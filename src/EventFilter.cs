/*
 * Declares bool-returning filter delegates for a source plus zero to five arguments, and
 * interfaces for setting such filters on an event. Each EventFilter interface of a given arity
 * inherits every lower-arity one. As a result, an event with three arguments also exposes Filter
 * overloads that take just the source or fewer arguments. Every level also offers FilterGeneral,
 * which takes a Filter over EventRelated.
 */
namespace CALTAVIA.Event {
    #region Filter

    // ---------- Filter

    public delegate bool Filter();

    /// <summary>
    /// TSource is limited to reference types, the same constraint AbstractEvent puts on its
    /// TSource.
    /// </summary>
    public delegate bool Filter<TSource>(TSource source) where TSource: class;

    public delegate bool Filter<TSource, TArg1>(TSource source, TArg1 arg1) where TSource: class;

    public delegate bool Filter<TSource, TArg1, TArg2>(TSource source, TArg1 arg1, TArg2 arg2) where TSource : class;

    public delegate bool Filter<TSource, TArg1, TArg2, TArg3>(TSource source, TArg1 arg1, TArg2 arg2, TArg3 arg3) where TSource : class;
    
    public delegate bool Filter<TSource, TArg1, TArg2, TArg3, TArg4>(TSource source, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4) where TSource : class;
    
    public delegate bool Filter<TSource, TArg1, TArg2, TArg3, TArg4, TArg5>(TSource source, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5) where TSource : class;

    #endregion
    
    // ---------- EventFilter

    public interface EventFilter {
        /// <summary>
        /// 设置筛选条件
        /// </summary>
        void Filter(Filter filter);
        
        /// <summary>
        /// Because it has its own name, this cannot clash with Filter(Filter&lt;TSource&gt;) when
        /// TSource is EventRelated.
        /// </summary>
        void FilterGeneral(Filter<EventRelated> filter);
    }

    public interface EventFilter<TSource>: EventFilter where TSource : class {
        void Filter(Filter<TSource> filter);
    }

    public interface EventFilter<TSource, TArg1>: EventFilter<TSource>, EventFilter where TSource : class {
        void Filter(Filter<TSource, TArg1> filter);
    }

    public interface EventFilter<TSource, TArg1, TArg2>: EventFilter<TSource, TArg1>, EventFilter<TSource>, EventFilter where TSource : class {
        void Filter(Filter<TSource, TArg1, TArg2> filter);
    }

    public interface EventFilter<TSource, TArg1, TArg2, TArg3>: EventFilter<TSource, TArg1, TArg2>, EventFilter<TSource, TArg1>, EventFilter<TSource>, EventFilter where TSource : class {
        void Filter(Filter<TSource, TArg1, TArg2, TArg3> filter);
    }

    public interface EventFilter<TSource, TArg1, TArg2, TArg3, TArg4>: EventFilter<TSource, TArg1, TArg2, TArg3>, EventFilter<TSource, TArg1, TArg2>, EventFilter<TSource, TArg1>, EventFilter<TSource>, EventFilter where TSource : class {
        void Filter(Filter<TSource, TArg1, TArg2, TArg3, TArg4> filter);
    }

    public interface EventFilter<TSource, TArg1, TArg2, TArg3, TArg4, TArg5>: EventFilter<TSource, TArg1, TArg2, TArg3, TArg4>, EventFilter<TSource, TArg1, TArg2, TArg3>, EventFilter<TSource, TArg1, TArg2>, EventFilter<TSource, TArg1>, EventFilter<TSource>, EventFilter where TSource : class {
        void Filter(Filter<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> filter);
    }
}
