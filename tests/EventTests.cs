/*
 * Tests the rules of Event's dispatch. Handlers of any arity receive the source and the leading
 * arguments, and higher priority runs first. Once handlers leave only after they actually run.
 * Filters can veto a single handler, and a disabled event runs nothing. The tests also check
 * removal, including removal during a trigger, and the reset helpers.
 */
using System.Collections.Generic;
using Xunit;

namespace CALTAVIA.Event.Tests {
	public class EventTests {
		[Fact]
		public void HandlersOfEveryArityGetTheSourceAndLeadingArguments() {
			var log = new List<string>();
			var plain = new Event();
			plain.AddHandler(() => log.Add("plain"));
			plain.Trigger();

			var ev = new Event<string, int, string, int, string, int>();
			ev.AddHandler(() => log.Add("0"));
			ev.AddHandler(s => log.Add(s));
			ev.AddHandler((s, a) => log.Add(s + a));
			ev.AddHandler((s, a, b) => log.Add(s + a + b));
			ev.AddHandler((s, a, b, c) => log.Add(s + a + b + c));
			ev.AddHandler((s, a, b, c, d) => log.Add(s + a + b + c + d));
			ev.AddHandler((s, a, b, c, d, e) => log.Add(s + a + b + c + d + e));
			// CountArgs leaves out the source, so six type parameters give 5, and GetArg(0) is the
			// first argument after the source; the expected entry "g51b3d5" is "g", then 5, then
			// the five arguments.
			ev.AddGeneralHandler(r => log.Add("g" + r.CountArgs + r.GetArg<int>(0) + r.GetArg<string>(1) + r.GetArg<int>(2) + r.GetArg<string>(3) + r.GetArg<int>(4)));
			ev.Trigger("s", 1, "b", 3, "d", 5);

			// Each typed handler sees the source "s" plus as many leading arguments as its arity,
			// and the general handler runs after the typed ones here.
			Assert.Equal(new[] { "plain", "0", "s", "s1", "s1b", "s1b3", "s1b3d", "s1b3d5", "g51b3d5" }, log);
		}

		[Fact]
		public void HigherPriorityRunsFirstAndTiesKeepTheOrderOfAdding() {
			var ev = new Event<string>();
			var log = new List<string>();
			ev.AddHandler(() => log.Add("a0"));
			ev.AddHandler(() => log.Add("b5"), 5);
			ev.AddHandler(() => log.Add("c0"));
			ev.AddHandler(() => log.Add("d10"), 10);
			ev.AddHandler(() => log.Add("e5"), 5);
			ev.Trigger("s");

			// Handlers added without a priority rank below 5. The order is 10 first, then the two
			// 5s in the order they were added, then the two unprioritized ones in the order they
			// were added.
			Assert.Equal(new[] { "d10", "b5", "e5", "a0", "c0" }, log);
		}

		[Fact]
		public void OnceHandlerRunsOnTheNextTriggerThenIsRemoved() {
			var ev = new Event<string, int>();
			var seen = new List<int>();
			ev.AddHandler((s, n) => seen.Add(n), once: true);
			ev.AddHandler((s, n) => seen.Add(-n));
			ev.Trigger("s", 1);
			ev.Trigger("s", 2);

			// The once handler adds 1 on the first trigger and is gone by the second, which yields
			// only -2; one handler remains.
			Assert.Equal(new[] { 1, -1, -2 }, seen);
			Assert.Equal(1, ev.CountHandlers);

			// A once-handler that triggers its own event: the outer call still reaches the rest.
			seen.Clear();
			// Priority 1 puts this handler ahead of the -n handler, so its nested trigger with 4
			// completes before the outer call reaches -3.
			ev.AddHandler((s, n) => { if (n == 3) ev.Trigger("s", 4); }, priority: 1, once: true);
			ev.Trigger("s", 3);
			// The nested -4 comes first, and the outer trigger still runs the remaining handler
			// afterwards; the once handler is removed, leaving one.
			Assert.Equal(new[] { -4, -3 }, seen);
			Assert.Equal(1, ev.CountHandlers);
		}

		[Fact]
		public void FilterOfEachAritySkipsItsHandlerWhenItReturnsFalse() {
			var ev = new Event<string, int, int, int, int, int>();
			var ran = new List<int>();
			ev.AddHandler(() => ran.Add(0)).Filter(() => false);
			ev.AddHandler(() => ran.Add(1)).Filter(s => s == "s");
			ev.AddHandler(() => ran.Add(2)).Filter((s, a) => a == 1);
			ev.AddHandler(() => ran.Add(3)).Filter((s, a, b) => b == 2);
			ev.AddHandler(() => ran.Add(4)).Filter((s, a, b, c) => c == 0);
			ev.AddHandler(() => ran.Add(5)).Filter((s, a, b, c, d) => d == 4);
			ev.AddHandler(() => ran.Add(6)).Filter((s, a, b, c, d, e) => e == 5);
			// Filters compose with a plain handler; a filter of arity k sees the source and the
			// first k-1 arguments, and FilterGeneral sees CountArgs and all arguments.
			ev.AddHandler(() => ran.Add(7)).FilterGeneral(r => r.CountArgs == 5 && string.Concat(r.GetArg<int>(0), r.GetArg<int>(1), r.GetArg<int>(2), r.GetArg<int>(3), r.GetArg<int>(4)) == "12345");
			ev.Trigger("s", 1, 2, 3, 4, 5);

			// Only 0, which returns false, and 4, which checks c == 0 while c is 3, are skipped.
			Assert.Equal(new[] { 1, 2, 3, 5, 6, 7 }, ran);
		}

		[Fact]
		public void FilteredOutOnceHandlerStaysForALaterTrigger() {
			var ev = new Event<string, int>();
			var seen = new List<int>();
			// The filter fails at n = 1, so the handler does not run and is not consumed; it runs
			// once at 2 and is removed, and 3 finds no handler.
			ev.AddHandler((s, n) => seen.Add(n), once: true).Filter((s, n) => n > 1);
			ev.Trigger("s", 1);
			Assert.Equal(1, ev.CountHandlers);
			ev.Trigger("s", 2);
			ev.Trigger("s", 3);

			Assert.Equal(new[] { 2 }, seen);
			Assert.False(ev.HasHandler);
		}

		[Fact]
		public void GeneralHandlerSeesSourceArgumentsAndNullSource() {
			var ev = new Event<string, int, string>();
			var log = new List<string>();
			ev.AddGeneralHandler(r => log.Add((r.GetSource<string>() ?? "null") + r.CountArgs + r.GetArg<int>(0) + r.GetArg<string>(1)));
			ev.Trigger("src", 7, "x");
			// A null source is allowed; GetSource then returns null and the arguments still
			// arrive, giving "null28y".
			ev.Trigger(null, 8, "y");

			Assert.Equal(new[] { "src27x", "null28y" }, log);
		}

		[Fact]
		public void RemoveHandlerOfEachFormReturnsWhetherOneWasRemoved() {
			var ev = new Event<string, int>();
			Handler h0 = () => { };
			Handler<string> h1 = s => { };
			Handler<string, int> h2 = (s, a) => { };
			Handler<EventRelated> hg = r => { };
			ev.AddHandler(h0);
			ev.AddHandler(h1);
			ev.AddHandler(h2);
			ev.AddGeneralHandler(hg);

			// Removing the same delegate a second time finds nothing and returns false.
			Assert.True(ev.RemoveHandler(h2));
			Assert.False(ev.RemoveHandler(h2));
			// The general handler is removed through the same RemoveHandler call as the typed
			// ones.
			Assert.True(ev.RemoveHandler(hg));
			Assert.True(ev.RemoveHandler(h1));
			Assert.True(ev.RemoveHandler(h0));
			Assert.False(ev.RemoveHandler(h0));
			Assert.False(ev.HasHandler);
		}

		[Fact]
		public void RemovingFirstMiddleAndLastKeepsTheOthersInOrder() {
			var ev = new Event<string, int>();
			var seen = new List<int>();
			var handlers = new List<Handler<string, int>>();
			for (var i = 0; i < 5; i++) {
				// Copying i gives each lambda its own value; capturing the loop variable itself
				// would give every handler the same final value.
				var k = i;
				handlers.Add((s, n) => seen.Add(k));
				ev.AddHandler(handlers[i]);
			}

			ev.RemoveHandler(handlers[0]);
			ev.RemoveHandler(handlers[2]);
			ev.RemoveHandler(handlers[4]);
			ev.Trigger("s", 0);

			// Removing the first, middle and last of five leaves 1 and 3, still in the order they
			// were added.
			Assert.Equal(new[] { 1, 3 }, seen);
		}

		[Fact]
		public void HandlerRemovingItselfIsRemovedWhenItReturnsAndTheRestStillRun() {
			var ev = new Event<string>();
			var log = new List<string>();
			Handler<string> self = null;
			self = s => {
				// Removal during the trigger still reports true for the handler that is currently
				// running.
				Assert.True(ev.RemoveHandler(self));
				log.Add("self");
			};
			ev.AddHandler(self);
			ev.AddHandler(s => log.Add("next"));
			ev.Trigger("s");
			Assert.Equal(1, ev.CountHandlers);
			ev.Trigger("s");

			// "next" still runs in the trigger where "self" removes itself, and the second trigger
			// has only "next".
			Assert.Equal(new[] { "self", "next", "next" }, log);
		}

		[Fact]
		public void HandlerRemovingOthersDuringTriggerSkipsTheRemovedOnes() {
			var ev = new Event<string>();
			var log = new List<string>();
			Handler<string> first = s => log.Add("first");
			Handler<string> last = s => log.Add("last");
			ev.AddHandler(first);
			ev.AddHandler(s => {
				log.Add("middle");
				ev.RemoveHandler(first);
				ev.RemoveHandler(last);
			});
			ev.AddHandler(last);
			ev.Trigger("s");
			Assert.Equal(1, ev.CountHandlers);
			ev.Trigger("s");

			// "first" had already run before the middle handler removed it, but "last" is skipped
			// in that same trigger, so only "middle" runs the second time.
			Assert.Equal(new[] { "first", "middle", "middle" }, log);
		}

		[Fact]
		public void DisabledEventRunsNoHandlerNorFilterAndKeepsOnceHandlers() {
			var ev = new Event<string>();
			var calls = new List<string>();
			ev.AddHandler(s => calls.Add("handler"), once: true).Filter(s => {
				calls.Add("filter");
				return true;
			});
			ev.Enabled = false;
			ev.Trigger("s");
			// While the event is disabled, not even the filter is called, and the once handler
			// keeps its place.
			Assert.Empty(calls);
			Assert.Equal(1, ev.CountHandlers);

			ev.Enabled = true;
			ev.Trigger("s");
			// After re-enabling, the filter runs before the handler, and the once handler is then
			// consumed.
			Assert.Equal(new[] { "filter", "handler" }, calls);
			Assert.False(ev.HasHandler);
		}

		[Fact]
		public void RemoveAllHandlersDisposeAndNewEvent() {
			var ev = new Event<string, int>();
			ev.AddHandler(s => { });
			ev.AddHandler((s, n) => { });
			Assert.Equal(2, ev.CountHandlers);

			// NewEvent returns an event of the same type with no handlers; the two handlers stay
			// on ev.
			var fresh = ev.NewEvent();
			Assert.IsType<Event<string, int>>(fresh);
			Assert.False(fresh.HasHandler);

			ev.RemoveAllHandlers();
			Assert.False(ev.HasHandler);
			Assert.Equal(0, ev.CountHandlers);

			ev.AddHandler(s => { });
			ev.Dispose();
			// Dispose leaves the event with no handlers, like RemoveAllHandlers.
			Assert.False(ev.HasHandler);
		}
	}
}
