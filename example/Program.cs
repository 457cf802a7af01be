/*
 * Wires up each kind of observable the library offers and prints what its handlers receive. A
 * two-argument score event gets handlers with a priority, a once flag, a filter and a general
 * form. An observable int is shared with a binding, and an observable list, dictionary and signal
 * follow.
 */
using System;
using CALTAVIA.Event;
using CALTAVIA.Event.Observable;

// 事件：两个优先级、一个单次监听、一个带过滤器的监听和一个通用监听
var onScore = new Event<string, int>();
onScore.AddHandler((player, points) => Console.WriteLine($"handler: {player} scored {points}"));
// Priority 10 outranks the handler added without one, so this line prints first on every trigger.
onScore.AddHandler((player, points) => Console.WriteLine($"priority 10: {player} scored {points}"), 10);
onScore.AddHandler(player => Console.WriteLine($"once: first score by {player}"), once: true);
onScore.AddHandler((player, points) => Console.WriteLine($"filtered: big score {points}"))
	.Filter((player, points) => points >= 10);
onScore.AddGeneralHandler(e => Console.WriteLine($"general: {e.GetSource<string>()} with {e.CountArgs} args"));
// Alice's 5 fails the >= 10 filter, and the once handler prints here and is then removed, so Bob's
// trigger skips it.
onScore.Trigger("alice", 5);
onScore.Trigger("bob", 12);

// 可监听变量与绑定
var health = new ObsVal<int>(100);
health.OnChanged.AddHandler((val, old, now) => Console.WriteLine($"health: {old} -> {now}"));
var bar = new HealthBar();
health.AddBinding(bar);
health.Value = 80;
// A write through the proxy is passed back to health, whose handler then reports 80 -> 60.
bar.Proxy.Value = 60;

// 列表、字典与信号
var items = new ObsList<string>();
items.OnAdded.AddHandler((list, index, item) => Console.WriteLine($"list added [{index}] {item}"));
items.OnRemoved.AddHandler((list, index, item) => Console.WriteLine($"list removed [{index}] {item}"));
items.Add("sword");
items.Remove("sword");

var stats = new ObsDictionary<string, int>();
stats.OnAdded.AddHandler((dic, key, value) => Console.WriteLine($"dictionary added {key} = {value}"));
stats.OnValueChanged.AddHandler((dic, key, old, value) => Console.WriteLine($"dictionary {key}: {old} -> {value}"));
stats["level"] = 1;
// The key already exists, so this raises OnValueChanged with 1 -> 2 instead of OnAdded.
stats["level"] = 2;

var ping = new ObsSignal<string>();
ping.OnTrigger.AddHandler((signal, message) => Console.WriteLine($"signal: {message}"));
ping.Trigger("ping");

// 绑定：把代理上的变化显示出来
class HealthBar : ObsValBinding<int> {
	public ObsVal<int> Proxy;

	public void Bind(ObsVal<int> val) {
		Proxy = val;
		Proxy.OnChanged.AddHandler((v, old, now) => Console.WriteLine($"bar shows {now}"));
	}

	public void Unbind() => Proxy = null;

	public void Dispose() { }
}
