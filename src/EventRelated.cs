namespace CALTAVIA.Event {

	/// <summary>
	/// 通用事件实体。需要对Source做转化(转化类型至合适类型再使用)，并且对参数需要计数后再转化类型。
	/// </summary>
	public sealed class EventRelated : System.IDisposable
	{
		/// <summary>
		/// 响应源
		/// </summary>
		private object source;
		/// <summary>
		/// 响应参数
		/// </summary>
		private object[] args;
		/// <summary>
		/// 构造一个新的对象
		/// </summary>
		public EventRelated(object source, object[] args)
		{
			// The source is stored as passed, and a null source is allowed.
			this.source = source;
			// The argument array is kept by reference. Dispose clears this field, after which
			// CountArgs reports zero.
			this.args = args;
		}
		/// <returns>
		/// 响应源强制转换后的对象
		/// </returns>
		public T GetSource<T>()
		{
			// With a null source this returns default(T) instead of casting. A non-null source of
			// another type fails the cast with InvalidCastException.
			if (source.IsNotNull())
			{
				return (T)source;
			}
			return default(T);
		}
		/// <param name="index">
		/// 响应参数的下标
		/// </param>
		/// <returns>
		/// 下标对应的响应参数强制转换后的对象
		/// </returns>
		public T GetArg<T>(int index)
		{
			// The index must be below CountArgs. After Dispose the array is null, so any call here
			// throws.
			return (T)args[index];
		}
		/// <returns>
		/// 响应参数的数量
		/// </returns>
		public int CountArgs
		{
			get
			{
				// This covers both a null array and the state after Dispose.
				if (args.IsNull())
				{
					return 0;
				}
				return args.Length;
			}
		}
		/// <summary>
		/// 销毁事件实体，释放对响应源和响应参数的引用
		/// </summary>
		public void Dispose()
		{
			// This only drops the references. Later GetSource calls return default(T), and
			// CountArgs returns zero.
			source = null;
			args = null;
		}
	}
}
