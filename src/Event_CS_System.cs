using System;
namespace CALTAVIA.Event {
	/// <summary>
	/// 事件
	/// </summary>
	public class Event : AbstractEvent<object, object, object, object, object, object>
	{
		/// <returns>
		/// 与事件相同结构的事件
		/// </returns>
		public override IEvent NewEvent() 
		{
			// This returns a fresh event of the same shape, with none of this event's listeners
			// carried over.
			return new Event();
		}

		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter AddHandler(Handler handler, int priority = 0, bool once = false)
		{
			// This is the only add overload on the untyped event, because all type parameters are
			// object. Handlers here take no parameters.
			return _AddHandler(handler, priority, once);
		}

		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter AddGeneralHandler(Handler<EventRelated> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		
		/// <summary>
		/// 触发事件
		/// </summary>
		public void Trigger()
		{
			// The typed Trigger overloads carry the source and arguments. This overload only
			// passes the event itself along.
			_Trigger();
		}
	}



	/// <typeparam name="TSource">
	/// 事件响应者的类型
	/// </typeparam>
	public class Event<TSource> : AbstractEvent<TSource, object, object, object, object, object>
		where TSource : class
	{
		/// <returns>
		/// 与事件相同结构的事件
		/// </returns>
		public override IEvent NewEvent()
		{
			// This gives a new, empty event with the same type arguments.
			return new Event<TSource>();
		}

		/// <param name="source">
		/// 事件响应者
		/// </param>
		/// <summary>
		/// 触发事件
		/// </summary>
		public void Trigger(TSource source)
		{
			// TSource is constrained to class, so a null source can be passed. General handlers
			// then see a null source in EventRelated.
			_Trigger(source);
		}

		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource> AddHandler(Handler handler, int priority = 0, bool once = false)
		{
			// Each add overload returns the filter view that matches this event's arity. A filter
			// can then be attached to the added listener.
			return _AddHandler(handler, priority, once);
		}

		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource> AddGeneralHandler(Handler<EventRelated> handler, int priority = 0, bool once = false)
		{
			// A general handler receives the source and the arguments boxed into EventRelated.
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource> AddHandler(Handler<TSource> handler, int priority = 0, bool once = false)
		{
			// Handlers may take fewer parameters than the event supplies. Extra arguments are then
			// ignored.
			return _AddHandler(handler, priority, once);
		}

		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource> handler)
		{
			// Removal matches by handler delegate and handler shape. A parameterless or general
			// handler has no RemoveHandler overload in this class.
			return _RemoveHandler(handler);
		}
	}

	/// <typeparam name="TSource">
	/// 事件响应者的类型
	/// </typeparam>
	/// <typeparam name="TArg1">
	/// 事件响应参数的类型
	/// </typeparam>
	public class Event<TSource, TArg1> : AbstractEvent<TSource, TArg1, object, object, object, object>
		where TSource : class
	{
		/// <returns>
		/// 与事件相同结构的事件
		/// </returns>
		public override IEvent NewEvent()
		{
			// This gives a new, empty event with the same type arguments.
			return new Event<TSource, TArg1>();
		}

		/// <param name="source">
		/// 事件响应者
		/// </param>
		/// <param name="arg1">
		/// 事件响应参数1
		/// </param>
		/// <summary>
		/// 触发事件
		/// </summary>
		public void Trigger(TSource source, TArg1 arg1)
		{
			// One argument is supplied, so general handlers get an args array of length one.
			_Trigger(source, arg1);
		}

		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1> AddHandler(Handler handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}

		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1> AddGeneralHandler(Handler<EventRelated> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1> AddHandler(Handler<TSource> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1> AddHandler(Handler<TSource, TArg1> handler, int priority = 0, bool once = false)
		{
			// This is the full-arity handler, which receives the source and arg1.
			return _AddHandler(handler, priority, once);
		}

		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource> handler)
		{
			// The search runs only against listeners added with the same delegate shape.
			return _RemoveHandler(handler);
		}

		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource, TArg1> handler)
		{
			// Only the first node that matches is found.
			return _RemoveHandler(handler);
		}
	}

	/// <typeparam name="TSource">
	/// 事件响应者的类型
	/// </typeparam>
	/// <typeparam name="TArg1">
	/// 事件响应参数1的类型
	/// </typeparam>
	/// <typeparam name="TArg2">
	/// 事件响应参数2的类型
	/// </typeparam>
	public class Event<TSource, TArg1, TArg2> : AbstractEvent<TSource, TArg1, TArg2, object, object, object>
		where TSource : class
	{
		/// <returns>
		/// 与事件相同结构的事件
		/// </returns>
		public override IEvent NewEvent()
		{
			// This gives a new, empty event with the same type arguments.
			return new Event<TSource, TArg1, TArg2>();
		}

		/// <param name="source">
		/// 事件响应者
		/// </param>
		/// <param name="arg1">
		/// 事件响应参数1
		/// </param>
		/// <param name="arg2">
		/// 事件响应参数2
		/// </param>
		/// <summary>
		/// 触发事件
		/// </summary>
		public void Trigger(TSource source, TArg1 arg1, TArg2 arg2)
		{
			// Two arguments are supplied, so general handlers see CountArgs equal to two.
			_Trigger(source, arg1, arg2);
		}

		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2> AddHandler(Handler handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}

		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2> AddGeneralHandler(Handler<EventRelated> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2> AddHandler(Handler<TSource> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2> AddHandler(Handler<TSource, TArg1> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2> AddHandler(Handler<TSource, TArg1, TArg2> handler, int priority = 0, bool once = false)
		{
			// This is the full-arity handler for this event.
			return _AddHandler(handler, priority, once);
		}

		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource> handler)
		{
			// An equal delegate registered under a different arity is not found by this overload.
			return _RemoveHandler(handler);
		}

		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource, TArg1> handler)
		{
			return _RemoveHandler(handler);
		}
		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource, TArg1, TArg2> handler)
		{
			return _RemoveHandler(handler);
		}
	}

	/// <typeparam name="TSource">
	/// 事件响应者的类型
	/// </typeparam>
	/// <typeparam name="TArg1">
	/// 事件响应参数1的类型
	/// </typeparam>
	/// <typeparam name="TArg2">
	/// 事件响应参数2的类型
	/// </typeparam>
	/// <typeparam name="TArg3">
	/// 事件响应参数3的类型
	/// </typeparam>
	public class Event<TSource, TArg1, TArg2, TArg3> : AbstractEvent<TSource, TArg1, TArg2, TArg3, object, object>
		where TSource : class
	{
		/// <returns>
		/// 与事件相同结构的事件
		/// </returns>
		public override IEvent NewEvent()
		{
			// This gives a new, empty event with the same type arguments.
			return new Event<TSource, TArg1, TArg2, TArg3>();
		}

		/// <param name="source">
		/// 事件响应者
		/// </param>
		/// <param name="arg1">
		/// 事件响应参数1
		/// </param>
		/// <param name="arg2">
		/// 事件响应参数2
		/// </param>
		/// <param name="arg3">
		/// 事件响应参数3
		/// </param>
		/// <summary>
		/// 触发事件
		/// </summary>
		public void Trigger(TSource source, TArg1 arg1, TArg2 arg2, TArg3 arg3)
		{
			// Three arguments are supplied, so general handlers see CountArgs equal to three.
			_Trigger(source, arg1, arg2, arg3);
		}

		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3> AddHandler(Handler handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}

		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3> AddGeneralHandler(Handler<EventRelated> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3> AddHandler(Handler<TSource> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3> AddHandler(Handler<TSource, TArg1> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3> AddHandler(Handler<TSource, TArg1, TArg2> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3> AddHandler(Handler<TSource, TArg1, TArg2, TArg3> handler, int priority = 0, bool once = false)
		{
			// This is the full-arity handler for this event.
			return _AddHandler(handler, priority, once);
		}

		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource> handler)
		{
			return _RemoveHandler(handler);
		}

		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource, TArg1> handler)
		{
			return _RemoveHandler(handler);
		}
		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource, TArg1, TArg2> handler)
		{
			return _RemoveHandler(handler);
		}
		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource, TArg1, TArg2, TArg3> handler)
		{
			return _RemoveHandler(handler);
		}
	}

	/// <typeparam name="TSource">
	/// 事件响应者的类型
	/// </typeparam>
	/// <typeparam name="TArg1">
	/// 事件响应参数1的类型
	/// </typeparam>
	/// <typeparam name="TArg2">
	/// 事件响应参数2的类型
	/// </typeparam>
	/// <typeparam name="TArg3">
	/// 事件响应参数3的类型
	/// </typeparam>
	/// <typeparam name="TArg4">
	/// 事件响应参数4的类型
	/// </typeparam>
	public class Event<TSource, TArg1, TArg2, TArg3, TArg4> : AbstractEvent<TSource, TArg1, TArg2, TArg3, TArg4, object>
		where TSource : class
	{
		/// <returns>
		/// 与事件相同结构的事件
		/// </returns>
		public override IEvent NewEvent()
		{
			// This gives a new, empty event with the same type arguments.
			return new Event<TSource, TArg1, TArg2, TArg3, TArg4>();
		}

		/// <param name="source">
		/// 事件响应者
		/// </param>
		/// <param name="arg1">
		/// 事件响应参数1
		/// </param>
		/// <param name="arg2">
		/// 事件响应参数2
		/// </param>
		/// <param name="arg3">
		/// 事件响应参数3
		/// </param>
		/// <param name="arg4">
		/// 事件响应参数4
		/// </param>
		/// <summary>
		/// 触发事件
		/// </summary>
		public void Trigger(TSource source, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4)
		{
			// Four arguments are supplied, so general handlers see CountArgs equal to four.
			_Trigger(source, arg1, arg2, arg3, arg4);
		}

		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3, TArg4> AddHandler(Handler handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}

		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3, TArg4> AddGeneralHandler(Handler<EventRelated> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3, TArg4> AddHandler(Handler<TSource> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3, TArg4> AddHandler(Handler<TSource, TArg1> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3, TArg4> AddHandler(Handler<TSource, TArg1, TArg2> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3, TArg4> AddHandler(Handler<TSource, TArg1, TArg2, TArg3> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3, TArg4> AddHandler(Handler<TSource, TArg1, TArg2, TArg3, TArg4> handler, int priority = 0, bool once = false)
		{
			// This is the full-arity handler for this event.
			return _AddHandler(handler, priority, once);
		}

		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource> handler)
		{
			return _RemoveHandler(handler);
		}

		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource, TArg1> handler)
		{
			return _RemoveHandler(handler);
		}
		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource, TArg1, TArg2> handler)
		{
			return _RemoveHandler(handler);
		}
		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource, TArg1, TArg2, TArg3> handler)
		{
			return _RemoveHandler(handler);
		}
		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource, TArg1, TArg2, TArg3, TArg4> handler)
		{
			return _RemoveHandler(handler);
		}
	}

	/// <typeparam name="TSource">
	/// 事件响应者的类型
	/// </typeparam>
	/// <typeparam name="TArg1">
	/// 事件响应参数1的类型
	/// </typeparam>
	/// <typeparam name="TArg2">
	/// 事件响应参数2的类型
	/// </typeparam>
	/// <typeparam name="TArg3">
	/// 事件响应参数3的类型
	/// </typeparam>
	/// <typeparam name="TArg4">
	/// 事件响应参数4的类型
	/// </typeparam>
	/// <typeparam name="TArg5">
	/// 事件响应参数5的类型
	/// </typeparam>
	public class Event<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> : AbstractEvent<TSource, TArg1, TArg2, TArg3, TArg4, TArg5>
		where TSource : class
	{
		/// <returns>
		/// 与事件相同结构的事件
		/// </returns>
		public override IEvent NewEvent()
		{
			// This gives a new, empty event with the same type arguments.
			return new Event<TSource, TArg1, TArg2, TArg3, TArg4, TArg5>();
		}

		/// <param name="source">
		/// 事件响应者
		/// </param>
		/// <param name="arg1">
		/// 事件响应参数1
		/// </param>
		/// <param name="arg2">
		/// 事件响应参数2
		/// </param>
		/// <param name="arg3">
		/// 事件响应参数3
		/// </param>
		/// <param name="arg4">
		/// 事件响应参数4
		/// </param>
		/// <param name="arg5">
		/// 事件响应参数5
		/// </param>
		/// <summary>
		/// 触发事件
		/// </summary>
		public void Trigger(TSource source, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5)
		{
			// All five arguments are supplied, so general handlers see CountArgs equal to five.
			_Trigger(source, arg1, arg2, arg3, arg4, arg5);
		}

		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> AddHandler(Handler handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}

		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> AddGeneralHandler(Handler<EventRelated> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> AddHandler(Handler<TSource> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> AddHandler(Handler<TSource, TArg1> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> AddHandler(Handler<TSource, TArg1, TArg2> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> AddHandler(Handler<TSource, TArg1, TArg2, TArg3> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> AddHandler(Handler<TSource, TArg1, TArg2, TArg3, TArg4> handler, int priority = 0, bool once = false)
		{
			return _AddHandler(handler, priority, once);
		}
		/// <summary>
		/// 增加事件监听器
		/// </summary>
		/// <returns>
		/// 事件结果器
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		/// <param name="priority">
		/// 响应优先级
		/// </param>
		/// <param name="once">
		/// 是否执行后不再监听
		/// </param>
		public EventFilter<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> AddHandler(Handler<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> handler, int priority = 0, bool once = false)
		{
			// This is the full-arity handler. No unused object slots remain.
			return _AddHandler(handler, priority, once);
		}

		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource> handler)
		{
			return _RemoveHandler(handler);
		}

		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource, TArg1> handler)
		{
			return _RemoveHandler(handler);
		}
		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource, TArg1, TArg2> handler)
		{
			return _RemoveHandler(handler);
		}
		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource, TArg1, TArg2, TArg3> handler)
		{
			return _RemoveHandler(handler);
		}
		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource, TArg1, TArg2, TArg3, TArg4> handler)
		{
			return _RemoveHandler(handler);
		}
		/// <summary>
		/// 移除事件监听器
		/// </summary>
		/// <returns>
		/// 是否删除成功
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public bool RemoveHandler(Handler<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> handler)
		{
			return _RemoveHandler(handler);
		}
	}

	/// <summary>
	/// Each node of the doubly linked listener queue wraps exactly one handler. The node also acts
	/// as every filter view, so the object returned from an add call is this node. Nodes are sorted
	/// by descending priority, and equal priorities keep insertion order.
	/// </summary>
	internal class EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> : System.IDisposable, EventFilter, EventFilter<TSource>, EventFilter<TSource, TArg1>, EventFilter<TSource, TArg1, TArg2>, EventFilter<TSource, TArg1, TArg2, TArg3>, EventFilter<TSource, TArg1, TArg2, TArg3, TArg4>, EventFilter<TSource, TArg1, TArg2, TArg3, TArg4, TArg5>
		where TSource : class
	{
		/// <summary>
		/// This selects which one of the handler fields below is set and invoked. The other handler
		/// fields stay null.
		/// </summary>
		private HandlerType mHandlerType;

		private Handler handler;

		private Handler<TSource> handlerSource; 

		private Handler<TSource,TArg1> handlerSourceArg1;

		private Handler<TSource, TArg1, TArg2> handlerSourceArg2;

		private Handler<TSource, TArg1, TArg2, TArg3> handlerSourceArg3;

		private Handler<TSource, TArg1, TArg2, TArg3, TArg4> handlerSourceArg4;

		private Handler<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> handlerSourceArg5;

		private Handler<EventRelated> handlerGeneral;

		/// <summary>
		/// A null value means no filter is set, and the Filter check then passes. Setting a filter
		/// replaces any earlier filter type.
		/// </summary>
		private HandlerType? mFilterType;

		private Filter filter;

		private Filter<TSource> filterSource;

		private Filter<TSource, TArg1> filterSourceArg1;

		private Filter<TSource, TArg1, TArg2> filterSourceArg2;

		private Filter<TSource, TArg1, TArg2, TArg3> filterSourceArg3;

		private Filter<TSource, TArg1, TArg2, TArg3, TArg4> filterSourceArg4;

		private Filter<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> filterSourceArg5;

		private Filter<EventRelated> filterGeneral;

		private int priority;

		private EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> previous;

		private EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> next;

		/// <summary>
		/// This is true only while Trigger is running this node's handler.
		/// </summary>
		private bool locked;

		/// <summary>
		/// Once set, the node neither fires nor passes its filter. It stays linked until it is
		/// actually dequeued.
		/// </summary>
		private bool delayDequeue;

		/// <summary>
		/// This flag is only stored and exposed here. Acting on it is left to the owner of the
		/// queue.
		/// </summary>
		private bool once;

		/// <returns>
		/// 是否有过滤器
		/// </returns>
		public bool HasFilter
		{
			get 
			{
				return mFilterType != null;
			}
		}

		public int Priority
		{
			get 
			{
				return priority;
			}
		}

		public bool IsOnce
		{
			get 
			{
				return once;
			}
		}

		/// <returns>
		/// 结点的上一个结点
		/// </returns>
		public EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> Previous
		{
			get 
			{
				return previous;
			}
		}

		/// <returns>
		/// 结点的下一个结点
		/// </returns>
		public EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> Next
		{
			get 
			{
				return next;
			}
		}

		/// <returns>
		/// 是否有上一个结点
		/// </returns>
		public bool HasPrevious
		{
			get 
			{
				return previous != null;
			}
		}

		/// <returns>
		/// 是否有下一个结点
		/// </returns>
		public bool HasNext
		{
			get 
			{
				return next != null;
			}
		}

		/// <returns>
		/// 是否是最后一个结点
		/// </returns>
		public bool IsLast
		{
			get 
			{
				return next == null;
			}
		}

		/// <returns>
		/// 是否是第一个结点
		/// </returns>
		public bool IsFirst
		{
			get 
			{
				return previous == null;
			}
		}

		/// <returns>
		/// 结点的下标
		/// </returns>
		public int Index
		{
			get 
			{
				// The index is found by walking back to the head, recursively, so the cost grows
				// with position. Example: the third node returns 2.
				if (IsFirst)
					return 0;
				return previous.Index + 1;
			}
		}

		public bool IsDelayDequeue 
		{
			get 
			{
				return delayDequeue;
			}
		}

		/// <returns>
		/// 从当前节点开始往后数量
		/// </returns>
		public int CountFromHere
		{
			get 
			{
				// This counts this node and every node after it. A lone node gives 1, and the cost
				// grows with the length of the tail.
				if (IsLast)
					return 1;
				return next.CountFromHere + 1;
			}
		}

		/// <returns>
		/// 队列的第一个结点
		/// </returns>
		public EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> FirstNode 
		{ 
			get
			{
				if (IsFirst)
					return this;
				// Recursion walks back to the head, so a very long queue makes a deep call stack.
				return previous.FirstNode;
			}
		}

		/// <returns>
		/// 队列的最后一个结点
		/// </returns>
		public EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> LastNode 
		{
			get
			{
				if (IsLast)
					return this;
				return next.LastNode;
			}
		}

		/// <summary>
		/// 事件队列是否不完整，当前节点是否正在被加入 or 取出 or 销毁
		/// </summary>
		/// <returns>
		/// 事件队列是否不完整，当前节点是否正在被加入 or 取出 or 销毁
		/// </returns>
		public bool IsLocked 
		{
			get 
			{
				return locked;
			}
		}

		/// <summary>
		/// Only the public constructors call this one, and each sets the one handler field that
		/// matches ht.
		/// </summary>
		private EventHandlerWrap(HandlerType ht, int priority, bool once)
		{
			mHandlerType = ht;
			this.priority = priority;
			this.once = once;
		}

		public EventHandlerWrap(Handler handler, int priority, bool once) : this(HandlerType.EMPTY, priority, once)
		{
			this.handler = handler;
		}

		public EventHandlerWrap(Handler<TSource> handler, int priority, bool once) : this(HandlerType.SOURCE, priority, once)
		{
			this.handlerSource = handler;
		}

		public EventHandlerWrap(Handler<TSource, TArg1> handler, int priority, bool once) : this(HandlerType.SOURCE_ARG_1, priority, once)
		{
			this.handlerSourceArg1 = handler;
		}

		public EventHandlerWrap(Handler<TSource,TArg1,TArg2> handler, int priority, bool once) : this(HandlerType.SOURCE_ARG_2, priority, once)
		{
			this.handlerSourceArg2 = handler;
		}

		public EventHandlerWrap(Handler<TSource, TArg1, TArg2, TArg3> handler, int priority, bool once) : this(HandlerType.SOURCE_ARG_3, priority, once)
		{
			this.handlerSourceArg3 = handler;
		}

		public EventHandlerWrap(Handler<TSource, TArg1, TArg2, TArg3, TArg4> handler, int priority, bool once) : this(HandlerType.SOURCE_ARG_4,priority, once)
		{
			this.handlerSourceArg4 = handler;
		}
		
		public EventHandlerWrap(Handler<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> handler, int priority, bool once) : this(HandlerType.SOURCE_ARG_5, priority, once)
		{
			this.handlerSourceArg5 = handler;
		}

		public EventHandlerWrap(Handler<EventRelated> handler, int priority, bool once) : this(HandlerType.GENERAL, priority, once)
		{
			this.handlerGeneral = handler;
		}

		/// <param name="source">
		/// 事件监听器的响应源
		/// </param>
		/// <param name="argSize">
		/// 事件监听器的响应参数数量
		/// </param>
		/// <param name="arg1">
		/// 事件监听器的响应参数1。如果没有则为null
		/// </param>
		/// <param name="arg2">
		/// 事件监听器的响应参数2。如果没有则为null
		/// </param>
		/// <param name="arg3">
		/// 事件监听器的响应参数3。如果没有则为null
		/// </param>
		/// <param name="arg4">
		/// 事件监听器的响应参数4。如果没有则为null
		/// </param>
		/// <param name="arg5">
		/// 事件监听器的响应参数5。如果没有则为null
		/// </param>
		/// <summary>
		/// 触发监听，调用对应的方法
		/// </summary>
		public void Trigger(TSource source, int argSize, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5)
		{
			// 不能触发
			if (IsDelayDequeue)
				return;
			// The locked flag is raised only around the handler call. It stays set while a handler
			// re-enters this node.
			bool wasLocked = locked;
			locked = true;
			switch(mHandlerType)
			{
				case HandlerType.EMPTY:
					handler();
					break;
				case HandlerType.SOURCE:
					handlerSource(source);
					break;
				case HandlerType.SOURCE_ARG_1:
					handlerSourceArg1(source, arg1);
					break;
				case HandlerType.SOURCE_ARG_2:
					handlerSourceArg2(source, arg1, arg2);
					break;
				case HandlerType.SOURCE_ARG_3:
					handlerSourceArg3(source, arg1, arg2, arg3);
					break;
				case HandlerType.SOURCE_ARG_4:
					handlerSourceArg4(source, arg1, arg2, arg3, arg4);
					break;
				case HandlerType.SOURCE_ARG_5:
					handlerSourceArg5(source, arg1, arg2, arg3, arg4, arg5);
					break;
				case HandlerType.GENERAL:
					// The array length equals argSize, and an argSize of zero gives an empty
					// array. The fall-through fills from the highest slot down. Example: an
					// argSize of 3 sets args[2], args[1] and args[0], and arg4 and arg5 are left
					// out.
					object[] args = new object[argSize];
					switch(argSize)
					{
						case 5:
							args[4] = arg5; goto case 4;
						case 4:
							args[3] = arg4; goto case 3;
						case 3:
							args[2] = arg3; goto case 2;
						case 2:
							args[1] = arg2; goto case 1;
						case 1:
							args[0] = arg1;
							break;
					}
					// A new EventRelated is built for each call, so handlers do not share argument
					// arrays.
					EventRelated er = new EventRelated (source, args);
					handlerGeneral(er);
					break;
			}
			locked = wasLocked;
		}

		/// <summary>
		/// 查找第一个事件监听器对应的队列节点
		/// </summary>
		/// <returns>
		/// 事件监听器对应的队列节点
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> Find(Handler handler)
		{
			// Delegates are compared by equality, so a separately created delegate to the same
			// method also matches. The search starts at this node, so call it on the head to scan
			// the whole queue.
			if (mHandlerType == HandlerType.EMPTY && this.handler == handler)
				return this;
			// Recursion follows next, so the stack depth equals the distance to the match or to
			// the end.
			if (!IsLast)
				return next.Find(handler);
			return null;
		}

		/// <summary>
		/// 查找第一个事件监听器对应的队列节点
		/// </summary>
		/// <returns>
		/// 事件监听器对应的队列节点
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> Find(Handler<TSource> handler)
		{
			if (mHandlerType == HandlerType.SOURCE && this.handlerSource == handler)
				return this;
			if (!IsLast)
				return next.Find(handler);
			return null;
		}

		/// <summary>
		/// 查找第一个事件监听器对应的队列节点
		/// </summary>
		/// <returns>
		/// 事件监听器对应的队列节点
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> Find(Handler<TSource, TArg1> handler)
		{
			if (mHandlerType == HandlerType.SOURCE_ARG_1 && this.handlerSourceArg1 == handler)
				return this;
			if (!IsLast)
				return next.Find(handler);
			return null;
		}

		/// <summary>
		/// 查找第一个事件监听器对应的队列节点
		/// </summary>
		/// <returns>
		/// 事件监听器对应的队列节点
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> Find(Handler<TSource, TArg1, TArg2> handler)
		{
			if (mHandlerType == HandlerType.SOURCE_ARG_2 && this.handlerSourceArg2 == handler)
				return this;
			if (!IsLast)
				return next.Find(handler);
			return null;
		}

		/// <summary>
		/// 查找第一个事件监听器对应的队列节点
		/// </summary>
		/// <returns>
		/// 事件监听器对应的队列节点
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> Find(Handler<TSource, TArg1, TArg2, TArg3> handler)
		{
			if (mHandlerType == HandlerType.SOURCE_ARG_3 && this.handlerSourceArg3 == handler)
				return this;
			if (!IsLast)
				return next.Find(handler);
			return null;
		}

		/// <summary>
		/// 查找第一个事件监听器对应的队列节点
		/// </summary>
		/// <returns>
		/// 事件监听器对应的队列节点
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> Find(Handler<TSource, TArg1, TArg2, TArg3, TArg4> handler)
		{
			if (mHandlerType == HandlerType.SOURCE_ARG_4 && this.handlerSourceArg4 == handler)
				return this;
			if (!IsLast)
				return next.Find(handler);
			return null;
		}

		/// <summary>
		/// 查找第一个事件监听器对应的队列节点
		/// </summary>
		/// <returns>
		/// 事件监听器对应的队列节点
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> Find(Handler<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> handler)
		{
			if (mHandlerType == HandlerType.SOURCE_ARG_5 && this.handlerSourceArg5 == handler)
				return this;
			if (!IsLast)
				return next.Find(handler);
			return null;
		}

		/// <summary>
		/// 查找第一个事件监听器对应的队列节点
		/// </summary>
		/// <returns>
		/// 事件监听器对应的队列节点
		/// </returns>
		/// <param name="handler">
		/// 事件监听器
		/// </param>
		public EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> Find(Handler<EventRelated> handler)
		{
			if (mHandlerType == HandlerType.GENERAL && this.handlerGeneral == handler)
				return this;
			if (!IsLast)
				return next.Find(handler);
			return null;
		}

		/// <summary>
		/// 通过本过滤器进行过滤
		/// </summary>
		/// <returns>
		/// 是否通过本事件过滤器过滤
		/// </returns>
		/// <param name="source">
		/// 事件过滤器的响应源
		/// </param>
		/// <param name="argSize">
		/// 事件过滤器的响应参数数量
		/// </param>
		/// <param name="arg1">
		/// 事件过滤器的响应参数1。如果没有则为null
		/// </param>
		/// <param name="arg2">
		/// 事件过滤器的响应参数2。如果没有则为null
		/// </param>
		/// <param name="arg3">
		/// 事件过滤器的响应参数3。如果没有则为null
		/// </param>
		/// <param name="arg4">
		/// 事件过滤器的响应参数4。如果没有则为null
		/// </param>
		/// <param name="arg5">
		/// 事件过滤器的响应参数5。如果没有则为null
		/// </param>
		public bool Filter(TSource source, int argSize, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5)
		{
			// 不能过滤
			if (IsDelayDequeue)
				return false;
			// The filter uses its own arity, which may differ from the handler's. With no filter
			// set, every trigger passes.
			if (mFilterType != null)
			{
				switch ((HandlerType)mFilterType)
				{
					case HandlerType.EMPTY:
						return this.filter();
					case HandlerType.SOURCE:
						return this.filterSource(source);
					case HandlerType.SOURCE_ARG_1:
						return this.filterSourceArg1(source, arg1);
					case HandlerType.SOURCE_ARG_2:
						return this.filterSourceArg2(source, arg1, arg2);
					case HandlerType.SOURCE_ARG_3:
						return this.filterSourceArg3(source, arg1, arg2, arg3);
					case HandlerType.SOURCE_ARG_4:
						return this.filterSourceArg4(source, arg1, arg2, arg3, arg4);
					case HandlerType.SOURCE_ARG_5:
						return this.filterSourceArg5(source, arg1, arg2, arg3, arg4, arg5);
					case HandlerType.GENERAL:
						// This builds the same argSize-length array as in Trigger, so general
						// filters see the same CountArgs that general handlers see.
						object[] args = new object[argSize];
						switch(argSize)
						{
							case 5:
								args[4] = arg5; goto case 4;
							case 4:
								args[3] = arg4; goto case 3;
							case 3:
								args[2] = arg3; goto case 2;
							case 2:
								args[1] = arg2; goto case 1;
							case 1:
								args[0] = arg1;
								break;
						}
						EventRelated er = new EventRelated (source, args);
						return this.filterGeneral(er);
				}
			}
			// Reaching this line means no filter is attached.
			return true;
		}

		/// <summary>
		/// 添加事件过滤器
		/// </summary>
		/// <param name="filter">
		/// 事件过滤器
		/// </param>
		public void Filter(Filter filter)
		{
			// Each Filter overload overwrites mFilterType, so only the last filter set is used.
			// Fields left from an earlier filter are not cleared.
			this.mFilterType = HandlerType.EMPTY;
			this.filter = filter;
		}

		/// <summary>
		/// 添加事件过滤器
		/// </summary>
		/// <param name="filter">
		/// 事件过滤器
		/// </param>
		public void FilterGeneral(Filter<EventRelated> filter)
		{
			this.mFilterType = HandlerType.GENERAL;
			this.filterGeneral = filter;
		}

		/// <summary>
		/// 添加事件过滤器
		/// </summary>
		/// <param name="filter">
		/// 事件过滤器
		/// </param>
		public void Filter(Filter<TSource> filter)
		{
			this.mFilterType = HandlerType.SOURCE;
			this.filterSource = filter;
		}

		/// <summary>
		/// 添加事件过滤器
		/// </summary>
		/// <param name="filter">
		/// 事件过滤器
		/// </param>
		public void Filter(Filter<TSource, TArg1> filter)
		{
			this.mFilterType = HandlerType.SOURCE_ARG_1;
			this.filterSourceArg1 = filter;
		}

		/// <summary>
		/// 添加事件过滤器
		/// </summary>
		/// <param name="filter">
		/// 事件过滤器
		/// </param>
		public void Filter(Filter<TSource, TArg1, TArg2> filter)
		{
			this.mFilterType = HandlerType.SOURCE_ARG_2;
			this.filterSourceArg2 = filter;
		}

		/// <summary>
		/// 添加事件过滤器
		/// </summary>
		/// <param name="filter">
		/// 事件过滤器
		/// </param>
		public void Filter(Filter<TSource, TArg1, TArg2, TArg3> filter)
		{
			this.mFilterType = HandlerType.SOURCE_ARG_3;
			this.filterSourceArg3 = filter;
		}

		/// <summary>
		/// 添加事件过滤器
		/// </summary>
		/// <param name="filter">
		/// 事件过滤器
		/// </param>
		public void Filter(Filter<TSource, TArg1, TArg2, TArg3, TArg4> filter)
		{
			this.mFilterType = HandlerType.SOURCE_ARG_4;
			this.filterSourceArg4 = filter;
		}

		/// <summary>
		/// 添加事件过滤器
		/// </summary>
		/// <param name="filter">
		/// 事件过滤器
		/// </param>
		public void Filter(Filter<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> filter)
		{
			this.mFilterType = HandlerType.SOURCE_ARG_5;
			this.filterSourceArg5 = filter;
		}

		/// <summary>
		/// 将一个已经被丢弃的结点加入这个队列之中
		/// </summary>
		/// <returns>
		/// 已经加入的队列节点
		/// </returns>
		/// <param name="newNode">
		/// 想要加入的队列节点
		/// </param>
		/// <exception cref="System.ArgumentException">
		/// newNode 如果不是一个被丢弃的(不属于其他队列)节点，则将会抛出异常
		/// </exception>
		public EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> Enqueue(EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> newNode)
		{
			// A node cannot be placed relative to itself.
			if (newNode == this)
				throw new System.ArgumentException("newNode:不能添加自己!");
			// A node already linked into any queue is rejected, which keeps a node in a single
			// queue. A dequeued node has both links cleared, so it can be added again.
			if (newNode.previous != null || newNode.next != null)
				throw new System.ArgumentException("newNode:请添加全新节点!");
			/**
			 * 优先级大于本结点，在前面
			 * 相同优先级先加入会成为更前面的
			 */
			if (newNode.Priority > Priority)
			{
				// When newNode ranks above this node, it goes in right before this node. If this
				// node was the head, newNode becomes the new head, and the caller has to pick that
				// up.
				if (this.HasPrevious)
				{
					previous.next = newNode;
					newNode.previous = previous;
				}
				newNode.next = this;
				previous = newNode;
			}
			else
			{
				// A newNode with equal or lower priority moves on past this node. Example: with
				// priorities 5 and 5, a new 5 lands after both, and a new 3 lands after them as
				// well.
				if (IsLast)
				{
					newNode.previous = this;
					next = newNode;
				}
				else
				{
					// Recursion continues down the tail until a lower-priority node or the end is
					// reached, so the stack depth grows with the queue.
					next.Enqueue(newNode);
				}
			}
			// This always returns the inserted node, not the head of the queue.
			return newNode;
		}

		/// <summary>
		/// 移除本节点，并且返回队列剩余部分的第一个节点
		/// </summary>
		/// <returns>
		/// 队列的第一个节点
		/// </returns>
		public EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> Dequeue()
		{
			// A lone node has nothing to return as a head, so null means the queue is now empty.
			// Its links are already null.
			if (IsFirst && IsLast)
			{
				return null;
			}
			EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> returnNode = this;
			// 第一个节点
			if (IsFirst)
			{
				// Removing the head makes the second node the new head.
				returnNode = next;
				next.previous = null;
				next = null;
			}
			// 最后一个节点
			else if (IsLast)
			{
				// FirstNode is read before the links are cut, because afterwards this node could
				// no longer reach the head.
				returnNode = FirstNode;
				previous.next = null;
				previous = null;
			}
			// 中间节点
			else
			{
				// The head is captured first for the same reason. The neighbours are then joined,
				// so the order is kept.
				returnNode = FirstNode;
				previous.next = next;
				next.previous = previous;
				previous = null;
				next = null;
			}
			return returnNode;
		}

		/// <summary>
		/// 延迟移除本节点
		/// </summary>
		public void DelayDequeue()
		{
			// This only flags the node. Trigger and Filter skip it until it is removed from the
			// queue.
			this.delayDequeue = true;
		}

		/// <summary>
		/// 将当前节点所属队列的节点全部移除以帮助GC。
		/// </summary>
		public void Exterminate() 
		{
			// Clearing always starts from the head, so the whole queue is disposed, not just the
			// tail from this node.
			if (IsFirst)
				DoExterminate();
			else
				FirstNode.DoExterminate();
		}

		private void DoExterminate() 
		{
			// Recursion reaches the tail first, so nodes are unlinked from the end back towards
			// the head.
			if (HasNext)
				next.DoExterminate();
			next = null;
			previous = null;
			Dispose();
		}

		/// <summary>
		/// 销毁节点，移除相关引用
		/// </summary>
		public void Dispose()
		{
			// Only the handler delegates are cleared here. Type, priority and filter state are
			// left as they are.
			handler = null;
			handlerGeneral = null;
			handlerSource = null;
			handlerSourceArg1 = null;
			handlerSourceArg2 = null;
			handlerSourceArg3 = null;
			handlerSourceArg4 = null;
			handlerSourceArg5 = null;
		}
	}
}
