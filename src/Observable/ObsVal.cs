/*
 * Holds a value that reports changes and can be shared through bindings. A root ObsVal, one with
 * no prototype, creates a proxy ObsVal for each binding, and each proxy points back at that root.
 * Setting a proxy forwards to the root, which updates itself and fires its OnChanged. It then
 * copies the value into every other proxy and fires theirs. AddBinding on a proxy also goes to the
 * root, so proxies stay one step from it.
 */
using System.Collections.Generic;

namespace CALTAVIA.Event.Observable {
	// 可监听绑定的变量
	public class ObsVal<TValue>: Observable {
		
		// 监听事件
		private Event<ObsVal<TValue>, TValue, TValue>? mOnChanged;

		// 绑定关系 (key 为代理对象，value 为绑定管理器)
		private List<KeyValuePair<ObsVal<TValue>, ObsValBinding<TValue>>>? mBindings;

		// 值
		private TValue mValue;

		// 原型
		private ObsVal<TValue>? mPrototype;

		// 构造函数
		public ObsVal(TValue value) {
			mValue = value;
		}

		// 值
		public TValue Value {
			get => mValue;
			set {
				// True when the values differ, with nulls handled: the old value is non-null and
				// not Equals the new one, or the old is null and the new is not. Two nulls count
				// as equal.
				if (mValue != null && !mValue.Equals(value) || mValue == null && value != null) { // 两值不同
					var old = mValue;
					mValue = value;
					OnChange(mValue, old, this);
				}
			}
		}

		// 值改变时
		private void OnChange(TValue newValue, TValue oldValue, ObsVal<TValue> source) {
			// 自己是原型，则直接更改本地值
			if (mPrototype == null) {
				mValue = newValue;
				Trigger(oldValue, mValue);

				// 检查有无绑定，如有更改绑定值
				if (mBindings.IsNotBlank()) {
					foreach (var obj in mBindings!) {
						var proxy = obj.Key;
						// The proxy whose setter started the change is skipped; its value was
						// already set there, so its own OnChanged does not fire.
						if (proxy != source) {
							proxy.mValue = newValue;
							proxy.Trigger(oldValue, mValue); // 触发
						}
					}
				}

			} else { // 如不是原型，则委托给下级更改值
				// The original source travels along, so the root knows which proxy to skip.
				mPrototype.OnChange(newValue, oldValue, source);
			}
		}
		
		// 当有更改触发
		public Event<ObsVal<TValue>, TValue, TValue> OnChanged {
			get {
				if (mOnChanged == null) {
					mOnChanged = new Event<ObsVal<TValue>, TValue, TValue>();
				}

				return mOnChanged;
			}
		}

		// 添加绑定
		public void AddBinding(ObsValBinding<TValue> binding) {
			// value 是原型对象时
			if (mPrototype == null) {
				// The proxy starts with the current value and links to this root; Bind receives
				// the proxy, not the root.
				var obj = new ObsVal<TValue>(mValue);
				obj.mPrototype = this;
				binding.Bind(obj);
				mBindings ??= new();
				mBindings.Add(new KeyValuePair<ObsVal<TValue>, ObsValBinding<TValue>>(obj, binding));
			} else {
				mPrototype.AddBinding(binding); // 下级绑定
			}
		}
		
		public void Dispose() {
			if (mOnChanged != null) {
				mOnChanged.Dispose();
				mOnChanged = null;
			}

			if (mBindings.IsNotBlank()) {
				foreach (var obj in mBindings!) {
					// Each binding is unbound and disposed before its proxy, and disposing the
					// proxy releases its OnChanged.
					obj.Value.Unbind();
					obj.Value.Dispose();
					obj.Key.Dispose();
				}
			}
			mBindings = null;
			mPrototype = null;
		}

		// 触发
		private void Trigger(TValue oldValue, TValue newValue) {
			if (mOnChanged != null) {
				mOnChanged.Trigger(this, oldValue, newValue);
			}
		}

		// 转换
		public override string ToString() {
			// A null value prints as an empty string.
			return Value?.ToString() ?? string.Empty;
		}
		
		
		public static implicit operator TValue(ObsVal<TValue> v) {
			return v.Value;
		}
	}
}
