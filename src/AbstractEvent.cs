/*
 * Keeps a linked list of wrapped handler nodes, headed by mFirstNode, and runs them in list order
 * when triggered. Every _AddHandler overload wraps its handler shape in the same node type, so
 * handlers taking fewer arguments than the event share one list. The _Trigger overloads all funnel
 * into TriggerWrap, which also passes how many arguments were supplied. A node's filter can skip
 * it, and once-only or deferred-removal nodes are dropped right after they run. Removing a locked
 * node is deferred through DelayDequeue; otherwise the node is unlinked, the head is taken from
 * Dequeue, and the node is disposed.
 */
namespace CALTAVIA.Event {
	public abstract class AbstractEvent<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> : IEvent where TSource: class {
		/// <summary>
		/// Head of the handler node list; null means no handlers, which is what HasHandler tests.
		/// Adds and immediate removals reassign it from what the nodes report.
		/// </summary>
		private EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5>? mFirstNode;
		/// <summary>
		/// When false, TriggerWrap returns at once, so no handler runs and no once-only node is
		/// removed; adding and removing still work.
		/// </summary>
		private bool mEnabled = true;

		public abstract IEvent NewEvent();

		/// <summary>
		/// 监听器。
		/// </summary>
		public bool HasHandler => mFirstNode != null;

		public int CountHandlers {
			get {
				if (HasHandler) {
					return mFirstNode!.CountFromHere;
				}

				return 0;
			}
		}

		/// <summary>
		/// 是否启用
		/// </summary>
		public bool Enabled {
			get => mEnabled;
			set => mEnabled = value;
		}

		#region 触发

		/// <summary>
		/// 触发
		/// </summary>
		protected void _Trigger() {
			TriggerWrap();
		}

		protected void _Trigger(TSource source) {
			TriggerWrap(source);
		}

		protected void _Trigger(TSource source, TArg1 arg1) {
			TriggerWrap(source, 1, arg1);
		}

		protected void _Trigger(TSource source, TArg1 arg1, TArg2 arg2) {
			TriggerWrap(source, 2, arg1, arg2);
		}

		protected void _Trigger(TSource source, TArg1 arg1, TArg2 arg2, TArg3 arg3) {
			TriggerWrap(source, 3, arg1, arg2, arg3);
		}

		protected void _Trigger(TSource source, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4) {
			TriggerWrap(source, 4, arg1, arg2, arg3, arg4);
		}

		protected void _Trigger(TSource source, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5) {
			TriggerWrap(source, 5, arg1, arg2, arg3, arg4, arg5);
		}

		/// <summary>
		/// argSize counts the TArg values actually supplied, 0 to 5, not the source:
		/// _Trigger(source, a, b) passes 2 and leaves arg3 to arg5 at their defaults. The
		/// parameterless _Trigger passes a null source with argSize 0.
		/// </summary>
		private void TriggerWrap(TSource? source = null, int argSize = 0, TArg1? arg1 = default, TArg2? arg2 = default, TArg3? arg3 = default, TArg4? arg4 = default, TArg5? arg5 = default) {
			if (!mEnabled) {
				return;
			}

			if (HasHandler) {
				var n = mFirstNode;
				while (n != null) {
					// A node whose filter returns false is skipped for this trigger only and is
					// not removed, so a once-only handler stays until a trigger passes its filter.
					if (n.HasFilter && !n.Filter(source, argSize, arg1, arg2, arg3, arg4, arg5)) {
						n = n.Next;
						continue;
					}

					n.Trigger(source, argSize, arg1, arg2, arg3, arg4, arg5);
					// Next is read before RemoveNode, because removing n1 may unlink and dispose
					// it, and the walk must still reach the following node.
					var n1 = n;
					n = n.Next;

					// 删除
					if (n1.IsDelayDequeue || n1.IsOnce) {
						// Once-only nodes go after their first run, and nodes whose removal was
						// deferred (IsDelayDequeue) are retried here after running.
						RemoveNode(n1);
					}
				}
			}
		}

		#endregion

		#region 添加监听器

		/// <summary>
		/// 添加监听器
		/// </summary>
		internal EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> _AddHandler(Handler handler, int priority, bool once) {
			// The node is returned so callers can keep hold of it; priority and once go to the
			// node's constructor.
			var n = new EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5>(handler, priority, once);
			if (mFirstNode == null) {
				mFirstNode = n;
			} else {
				mFirstNode.Enqueue(n);
				// The head is re-read through the new node rather than kept, so if insertion by
				// priority puts the new node first, mFirstNode follows it.
				mFirstNode = n.FirstNode;
			}

			return n;
		}

		internal EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> _AddHandler(Handler<TSource> handler, int priority, bool once) {
			var n = new EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5>(handler, priority, once);
			if (mFirstNode == null) {
				mFirstNode = n;
			} else {
				mFirstNode.Enqueue(n);
				mFirstNode = n.FirstNode;
			}

			return n;
		}

		internal EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> _AddHandler(Handler<TSource, TArg1> handler, int priority, bool once) {
			var n = new EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5>(handler, priority, once);
			if (mFirstNode == null) {
				mFirstNode = n;
			} else {
				mFirstNode.Enqueue(n);
				mFirstNode = n.FirstNode;
			}

			return n;
		}

		internal EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> _AddHandler(Handler<TSource, TArg1, TArg2> handler, int priority, bool once) {
			var n = new EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5>(handler, priority, once);
			if (mFirstNode == null) {
				mFirstNode = n;
			} else {
				mFirstNode.Enqueue(n);
				mFirstNode = n.FirstNode;
			}

			return n;
		}

		internal EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> _AddHandler(Handler<TSource, TArg1, TArg2, TArg3> handler, int priority, bool once) {
			var n = new EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5>(handler, priority, once);
			if (mFirstNode == null) {
				mFirstNode = n;
			} else {
				mFirstNode.Enqueue(n);
				mFirstNode = n.FirstNode;
			}

			return n;
		}

		internal EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> _AddHandler(Handler<TSource, TArg1, TArg2, TArg3, TArg4> handler, int priority, bool once) {
			var n = new EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5>(handler, priority, once);
			if (mFirstNode == null) {
				mFirstNode = n;
			} else {
				mFirstNode.Enqueue(n);
				mFirstNode = n.FirstNode;
			}

			return n;
		}

		internal EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> _AddHandler(Handler<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> handler, int priority, bool once) {
			var n = new EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5>(handler, priority, once);
			if (mFirstNode == null) {
				mFirstNode = n;
			} else {
				mFirstNode.Enqueue(n);
				mFirstNode = n.FirstNode;
			}

			return n;
		}
		
		internal EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> _AddHandler(Handler<EventRelated> handler, int priority, bool once) {
			var n = new EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5>(handler, priority, once);
			if (mFirstNode == null) {
				mFirstNode = n;
			} else {
				mFirstNode.Enqueue(n);
				mFirstNode = n.FirstNode;
			}

			return n;
		}

		#endregion

		#region 移除监听器

		protected bool _RemoveHandler(Handler handler) {
			if (HasHandler) {
				// Find gives the matching node or null, and RemoveNode turns null into false, so
				// removing a handler that was never added just returns false.
				var n = mFirstNode!.Find(handler);
				return RemoveNode(n);
			}

			return false;
		}

		protected bool _RemoveHandler(Handler<TSource> handler) {
			if (HasHandler) {
				var n = mFirstNode!.Find(handler);
				return RemoveNode(n);
			}

			return false;
		}

		protected bool _RemoveHandler(Handler<TSource, TArg1> handler) {
			if (HasHandler) {
				var n = mFirstNode!.Find(handler);
				return RemoveNode(n);
			}

			return false;
		}

		protected bool _RemoveHandler(Handler<TSource, TArg1, TArg2> handler) {
			if (HasHandler) {
				var n = mFirstNode!.Find(handler);
				return RemoveNode(n);
			}

			return false;
		}

		protected bool _RemoveHandler(Handler<TSource, TArg1, TArg2, TArg3> handler) {
			if (HasHandler) {
				var n = mFirstNode!.Find(handler);
				return RemoveNode(n);
			}

			return false;
		}

		protected bool _RemoveHandler(Handler<TSource, TArg1, TArg2, TArg3, TArg4> handler) {
			if (HasHandler) {
				var n = mFirstNode!.Find(handler);
				return RemoveNode(n);
			}

			return false;
		}

		protected bool _RemoveHandler(Handler<TSource, TArg1, TArg2, TArg3, TArg4, TArg5> handler) {
			if (HasHandler) {
				var n = mFirstNode!.Find(handler);
				return RemoveNode(n);
			}

			return false;
		}

		protected bool _RemoveHandler(Handler<EventRelated> handler) {
			if (HasHandler) {
				var n = mFirstNode!.Find(handler);
				return RemoveNode(n);
			}

			return false;
		}

		private bool RemoveNode(EventHandlerWrap<TSource, TArg1, TArg2, TArg3, TArg4, TArg5>? node) {
			if (node != null) {
				// A locked node is only marked through DelayDequeue and stays linked for now;
				// otherwise Dequeue unlinks it and returns the new head, null if it was the last
				// node. True means the node was found either way.
				if (node.IsLocked) {
					node.DelayDequeue();
				} else {
					mFirstNode = node.Dequeue();
					node.Dispose();
				}

				return true;
			}

			return false;
		}

		// 实现对外的方法
		public bool RemoveHandler(Handler handler) => _RemoveHandler(handler);

		public bool RemoveHandler(Handler<EventRelated> handler) => _RemoveHandler(handler);
		#endregion

		/// <summary>
		/// 清除所有监听器
		/// </summary>
		public void RemoveAllHandlers() {
			if (HasHandler) {
				// Exterminate is called on the head, then the head is cleared so HasHandler and
				// CountHandlers report an empty event.
				mFirstNode!.Exterminate();
				mFirstNode = null;
			}
		}

		/// <summary>
		/// Disposing only removes the handlers; Enabled is untouched, and overrides can add their
		/// own cleanup.
		/// </summary>
		public virtual void Dispose() {
			if (HasHandler) {
				RemoveAllHandlers();
			}
		}
	}
}
