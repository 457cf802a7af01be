/*
 * Wraps a List<T> and reports additions, in-place changes and removals together with the affected
 * index. Each event is created only when its property is first read. The private Trigger helpers
 * skip any event that was never created, so an unobserved list allocates none. Clear and Remove
 * raise one OnRemoved per removed item, while the constructor and Dispose work on mList directly
 * and raise nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CALTAVIA.Event.Observable {
	public class ObsList<T>: IList<T>, IDisposable {
		private List<T> mList;
		private Event<ObsList<T>, int, T>? mOnAdded;
		private Event<ObsList<T>, int, T, T>? mOnItemChanged;
		private Event<ObsList<T>, int, T>? mOnRemoved;

		public Event<ObsList<T>, int, T> OnAdded {
			get {
				if (mOnAdded == null) {
					mOnAdded = new Event<ObsList<T>, int, T>();
				}

				return mOnAdded;
			}
		}

		public Event<ObsList<T>, int, T, T> OnItemChanged {
			get {
				if (mOnItemChanged == null) {
					mOnItemChanged = new Event<ObsList<T>, int, T, T>();
				}

				return mOnItemChanged;
			}
		}

		public Event<ObsList<T>, int, T> OnRemoved {
			get {
				if (mOnRemoved == null) {
					mOnRemoved = new Event<ObsList<T>, int, T>();
				}

				return mOnRemoved;
			}
		}
		
		public ObsList(IEnumerable<T>? collection = null) {
			if (collection != null) {
				mList = new List<T>(collection);
			} else {
				mList = new List<T>();
			}
		}
		
		#region IList
		
		public T this[int index] {
			get => mList[index];
			set {
				var old = mList[index];
				// object.Equals compares old and new, so assigning an equal value leaves the list
				// alone and raises no event.
				if (!Equals(old, value)) {
					mList[index] = value;
					TriggerOnItemChanged(index, old, value);
				}
			}
		}

		public int Count => mList.Count;

		public bool IsReadOnly => false;

		public void Add(T item) {
			mList.Add(item);
			// After the add, the new item sits at the last index, Count - 1.
			TriggerOnAdded(mList.Count - 1, item);
		}

		public void Clear() {
			// Removing from the end keeps the remaining indices valid and reports each item's real
			// index: with three items this calls RemoveAt(2), RemoveAt(1), RemoveAt(0).
			for (var i = mList.Count - 1; i >= 0; i--) {
				RemoveAt(i);
			}
		}

		public bool Contains(T item) {
			return mList.Contains(item);
		}

		public void CopyTo(T[] array, int arrayIndex) {
			mList.CopyTo(array, arrayIndex);
		}

		public IEnumerator<T> GetEnumerator() {
			return mList.GetEnumerator();
		}

		public int IndexOf(T item) {
			return mList.IndexOf(item);
		}

		public void Insert(int index, T item) {
			mList.Insert(index, item);
			TriggerOnAdded(index, item);
		}

		public bool Remove(T item) {
			// The index is taken before removal, since the item is gone afterwards; Remove drops
			// the first equal item, which is the one IndexOf found.
			var i = mList.IndexOf(item);
			if (mList.Remove(item)) {
				TriggerOnRemoved(i, item);
				return true;
			}

			return false;
		}

		public void RemoveAt(int index) {
			// Out-of-range indexes are ignored, with no exception and no event, unlike
			// List.RemoveAt.
			if (index >= 0 && index < Count) {
				var item = mList[index];
				mList.RemoveAt(index);
				TriggerOnRemoved(index, item);
			}
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return mList.GetEnumerator();
		}

		#endregion

		#region Observable

		public void Dispose() {
			if (mOnAdded != null) {
				mOnAdded.Dispose();
				mOnAdded = null;
			}

			if (mOnItemChanged != null) {
				mOnItemChanged.Dispose();
				mOnItemChanged = null;
			}

			if (mOnRemoved != null) {
				mOnRemoved.Dispose();
				mOnRemoved = null;
			}

			// Cleared directly, so no OnRemoved fires; reading an event property afterwards
			// creates a fresh event.
			mList.Clear();
		}

		private void TriggerOnAdded(int index, T item) {
			if (mOnAdded != null) {
				mOnAdded.Trigger(this, index, item);
			}
		}

		private void TriggerOnItemChanged(int index, T oldItem, T item) {
			if (mOnItemChanged != null) {
				mOnItemChanged.Trigger(this, index, oldItem, item);
			}
		}

		private void TriggerOnRemoved(int index, T item) {
			if (mOnRemoved != null) {
				mOnRemoved.Trigger(this, index, item);
			}
		}

		#endregion
	}
}
