using System;

namespace CALTAVIA.Event.Observable {
	/// <summary>
	/// 可监听对象。Dispose 释放其事件与绑定。
	/// </summary>
	public interface Observable : IDisposable {
	}
}
