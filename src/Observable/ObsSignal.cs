/*
 * Passes each Trigger value to OnTrigger listeners with itself as source; Dispose releases that
 * event.
 */
namespace CALTAVIA.Event.Observable {
	public class ObsSignal<T>: Observable {
		private Event<ObsSignal<T>, T> mOnTrigger = new();

		public Event<ObsSignal<T>, T> OnTrigger => mOnTrigger;

		public void Trigger(T value) {
			mOnTrigger.Trigger(this, value);
		}

		public void Dispose() {
			mOnTrigger.Dispose();
			mOnTrigger = null!;
		}
	}
}
