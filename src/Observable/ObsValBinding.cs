/*
 * ObsVal hands Bind a proxy, then calls Unbind and Dispose when disposed.
 */
using System;

namespace CALTAVIA.Event.Observable {
	// 值的绑定
	public interface ObsValBinding<TValue>: IDisposable {
		void Bind(ObsVal<TValue> val);
		void Unbind();
	}
}
