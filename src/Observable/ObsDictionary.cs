/*
 * Wraps a Dictionary and raises an event for each change. OnAdded fires for a new key,
 * OnValueChanged gives the old and new value when an existing key is assigned, and OnRemoved gives
 * the removed value. All mutating IDictionary members go through the indexer, Add or Remove(key),
 * so Clear raises one OnRemoved per key. Reads and enumeration pass straight to the inner
 * dictionary.
 */
using System;
using System.Collections.Generic;

namespace CALTAVIA.Event.Observable {
	public class ObsDictionary<TKey, TValue>: IDictionary<TKey, TValue>, IDisposable {
		
		// 字典
		private Dictionary<TKey, TValue> mDic = new();

		// 事件
		private Event<ObsDictionary<TKey, TValue>, TKey, TValue> mOnAdded = new();
		private Event<ObsDictionary<TKey, TValue>, TKey, TValue, TValue> mOnValueChanged = new();
		private Event<ObsDictionary<TKey, TValue>, TKey, TValue> mOnRemoved= new();

		public Event<ObsDictionary<TKey, TValue>, TKey, TValue> OnAdded => mOnAdded;
		public Event<ObsDictionary<TKey, TValue>, TKey, TValue, TValue> OnValueChanged => mOnValueChanged;
		public Event<ObsDictionary<TKey, TValue>, TKey, TValue> OnRemoved => mOnRemoved;
		
		
		// 值
		private IDictionary<TKey, TValue> Dic => mDic;

		public TValue this[TKey key] {
			get => mDic[key];
			set {
				// Assigning an existing key raises OnValueChanged even when the new value equals
				// the old one; a missing key raises OnAdded instead.
				if (mDic.ContainsKey(key)) {
					var oldValue = mDic[key];
					mDic[key] = value;
					mOnValueChanged.Trigger(this, key, oldValue, value);
				} else {
					mDic[key] = value;
					mOnAdded.Trigger(this, key, value);
				}
			}
		}

		#region IDictionary

		public int Count => mDic.Count;

		public bool IsReadOnly => false;

		public ICollection<TKey> Keys => mDic.Keys;

		public ICollection<TValue> Values => mDic.Values;

		// 添加
		public void Add(KeyValuePair<TKey, TValue> item) {
			Add(item.Key, item.Value);
		}

		public void Add(TKey key, TValue value) {
			// Dictionary.Add throws on a duplicate key before the event line, so a failed add
			// raises nothing.
			mDic.Add(key, value);
			mOnAdded.Trigger(this, key, value);
		}

		// 清除
		public void Clear() {
			// Keys are copied into a list first, so the loop does not enumerate mDic while Remove
			// modifies it.
			var keys = new List<TKey>(mDic.Keys);
			foreach (var key in keys) {
				Remove(key);
			}
		}

		public bool Contains(KeyValuePair<TKey, TValue> item) {
			// Dic is the IDictionary view of mDic, needed because Dictionary implements the
			// KeyValuePair forms of Contains and CopyTo only explicitly.
			return Dic.Contains(item);
		}

		public bool ContainsKey(TKey key) {
			return mDic.ContainsKey(key);
		}

		public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) {
			Dic.CopyTo(array, arrayIndex);
		}

		public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() {
			return Dic.GetEnumerator();
		}

		// 移除
		public bool Remove(KeyValuePair<TKey, TValue> item) {
			// Removes only when key and value both match; a matching key holding another value is
			// left alone and false is returned.
			return Contains(item) && Remove(item.Key);
		}

		public bool Remove(TKey key) {
			if (mDic.ContainsKey(key)) {
				var oldValue = mDic[key];
				mDic.Remove(key);
				mOnRemoved.Trigger(this, key, oldValue);
				return true;
			}

			return false;
		}

		public bool TryGetValue(TKey key, out TValue value) {
			return mDic.TryGetValue(key, out value);
		}
		
		#endregion

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return mDic.GetEnumerator();
		}

		// 释放
		public void Dispose() {
			// The events are disposed and nulled, and the dictionary is cleared directly, so no
			// OnRemoved fires; the object must not be used afterwards, since its fields are null.
			mOnAdded.Dispose();
			mOnAdded = null;
			mOnValueChanged.Dispose();
			mOnValueChanged = null;
			mOnRemoved.Dispose();
			mOnRemoved = null;
			mDic.Clear();
			mDic = null;
		}
	}
}
