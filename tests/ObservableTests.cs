/*
 * Tests the observable wrappers. The tests cover when a value raises OnChanged and how a binding
 * links a prototype to its proxies, up to disposal. They check the index and order that list and
 * dictionary events report, and which list and dictionary operations raise nothing. The signal
 * test checks the source it passes.
 */
using System;
using System.Collections.Generic;
using CALTAVIA.Event.Observable;
using Xunit;

namespace CALTAVIA.Event.Tests {
	public class ObservableTests {
		/// <summary>
		/// Records the proxy passed to Bind and whether Unbind and Dispose were called, so the
		/// tests can check the binding's life cycle.
		/// </summary>
		private class Binding : ObsValBinding<int> {
			public ObsVal<int> Proxy;
			public bool Unbound;
			public bool Disposed;

			public void Bind(ObsVal<int> val) => Proxy = val;
			public void Unbind() => Unbound = true;
			public void Dispose() => Disposed = true;
		}

		[Fact]
		public void ObsValRaisesOnChangedOnlyForADifferentValue() {
			var val = new ObsVal<string>("a");
			var log = new List<string>();
			val.OnChanged.AddHandler((s, old, now) => log.Add((s == val) + ":" + old + ">" + now));
			val.Value = "a";
			val.Value = "b";
			val.Value = null;
			// A null value converts to an empty string.
			Assert.Equal("", val.ToString());
			val.Value = null;
			val.Value = "c";

			// Assigning the current value, "a" or a second null, raises nothing, while changes to
			// and from null are reported, always with the value itself as source.
			Assert.Equal(new[] { "True:a>b", "True:b>", "True:>c" }, log);
			string plain = val;
			Assert.Equal("c", plain);
			Assert.Equal("c", val.ToString());
		}

		[Fact]
		public void BindingChangesReachThePrototypeAndEveryOtherProxy() {
			var proto = new ObsVal<int>(1);
			var b1 = new Binding();
			var b2 = new Binding();
			proto.AddBinding(b1);
			// b2 is bound to b1's proxy, not to the prototype, and gets its own proxy that starts
			// at 1.
			b1.Proxy.AddBinding(b2);
			Assert.NotSame(b1.Proxy, b2.Proxy);
			Assert.Equal(1, b2.Proxy.Value);

			var log = new List<string>();
			proto.OnChanged.AddHandler((s, old, now) => log.Add("p:" + old + ">" + now));
			b1.Proxy.OnChanged.AddHandler((s, old, now) => log.Add("1:" + old + ">" + now));
			b2.Proxy.OnChanged.AddHandler((s, old, now) => log.Add("2:" + old + ">" + now));
			b1.Proxy.Value = 5;
			proto.Value = 7;

			// A write to b1's proxy reaches the prototype and b2. A write to the prototype reaches
			// both proxies in order.
			Assert.Equal(new[] { "p:1>5", "2:1>5", "p:5>7", "1:5>7", "2:5>7" }, log);
			Assert.Equal(7, b1.Proxy.Value);
			Assert.Equal(7, b2.Proxy.Value);

			proto.Dispose();
			// Disposing the prototype unbinds and disposes b2 as well, even though b2 was bound
			// through b1's proxy.
			Assert.True(b1.Unbound && b1.Disposed && b2.Unbound && b2.Disposed);
		}

		[Fact]
		public void ObsListReportsEachChangeWithTheItemsIndex() {
			var list = new ObsList<string>(new[] { "a" });
			var log = new List<string>();
			list.OnAdded.AddHandler((s, i, item) => log.Add("+" + i + item));
			list.OnItemChanged.AddHandler((s, i, old, item) => log.Add("~" + i + old + item));
			list.OnRemoved.AddHandler((s, i, item) => log.Add("-" + i + item));
			list.Add("b");
			list.Insert(0, "c");
			list[1] = "d";
			Assert.True(list.Remove("b"));
			list.Add("e");
			list.RemoveAt(0);
			list.Clear();

			// Trace from [a]: +1b, then +0c gives [c,a,b], setting index 1 gives ~1ad, removing b
			// reports index 2, and e goes in at 2. Clear reports each item from the last index
			// down to 0.
			Assert.Equal(new[] { "+1b", "+0c", "~1ad", "-2b", "+2e", "-0c", "-1e", "-0d" }, log);
			Assert.Empty(list);
		}

		[Fact]
		public void ObsListChangesThatChangeNothingRaiseNothing() {
			var list = new ObsList<string>(new[] { "a" });
			var events = 0;
			list.OnItemChanged.AddHandler(() => events++);
			list.OnRemoved.AddHandler(() => events++);
			list[0] = "a";
			Assert.False(list.Remove("z"));
			list.RemoveAt(1);
			list.RemoveAt(-1);

			// Setting an equal value, removing a missing item and removing at index 1 or -1 raise
			// nothing and throw nothing.
			Assert.Equal(0, events);
			Assert.Equal(new[] { "a" }, list);
		}

		[Fact]
		public void ObsDictionaryReportsAddsValueChangesAndRemovals() {
			var dic = new ObsDictionary<string, int>();
			var log = new List<string>();
			dic.OnAdded.AddHandler((s, k, v) => log.Add("+" + k + v));
			dic.OnValueChanged.AddHandler((s, k, old, v) => log.Add("~" + k + old + v));
			dic.OnRemoved.AddHandler((s, k, v) => log.Add("-" + k + v));
			dic.Add("a", 1);
			dic.Add(new KeyValuePair<string, int>("b", 2));
			dic["b"] = 5;
			dic["c"] = 3;
			// Adding a duplicate key throws and raises no event.
			Assert.Throws<ArgumentException>(() => dic.Add("a", 9));
			// Removing a pair removes it only when the value matches too, so 99 leaves b at 5.
			Assert.False(dic.Remove(new KeyValuePair<string, int>("b", 99)));
			Assert.Equal(5, dic["b"]);
			Assert.True(dic.Remove(new KeyValuePair<string, int>("b", 5)));
			Assert.False(dic.Remove("z"));
			Assert.True(dic.Remove("c"));
			dic.Clear();

			// Setting a missing key through the indexer is reported as an add, and Clear reports
			// the one remaining entry, a.
			Assert.Equal(new[] { "+a1", "+b2", "~b25", "+c3", "-b5", "-c3", "-a1" }, log);
			Assert.Empty(dic);
		}

		[Fact]
		public void ObsSignalHandsTheValueToOnTriggerWithItselfAsSource() {
			var signal = new ObsSignal<int>();
			var log = new List<string>();
			signal.OnTrigger.AddHandler((s, v) => log.Add((s == signal) + ":" + v));
			signal.Trigger(42);

			Assert.Equal(new[] { "True:42" }, log);
		}
	}
}
