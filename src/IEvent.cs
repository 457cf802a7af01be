using System;

namespace CALTAVIA.Event {
	/// <summary>
	/// In AbstractEvent, Dispose only removes handlers.
	/// </summary>
	public interface IEvent : IDisposable{
		/// <summary>
		/// 是否已被监听
		/// </summary>
		bool HasHandler { get; }

		/// <summary>
		/// 监听数
		/// </summary>
		int CountHandlers { get; }

		/// <summary>
		/// 是否启用
		/// </summary>
		bool Enabled { get; set; }


		/// <summary>
		/// 替除所有监听
		/// </summary>
		void RemoveAllHandlers();

		/// <summary>
		/// 新建这个事件
		/// </summary>
		IEvent NewEvent();
	}
}
