// Stand-in for the phone's main (UI) thread: one thread running posted work and timers in order, with a
// synchronization context so awaits in UI code come back to it, as on a phone. WaitIdle tells when the
// app has settled, so the console screen prints what a user would see.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Xamarin.Forms.Headless
{
	/// <summary>
	/// The main thread: runs posted actions and due timers one at a time.
	/// </summary>
	public sealed class MainThreadDispatcher
	{
		readonly object sync = new object();
		readonly Queue<Action> queue = new Queue<Action>();
		readonly List<(DateTime Due, TimeSpan Interval, Func<bool> Tick)> timers = new List<(DateTime, TimeSpan, Func<bool>)>();
		readonly Thread thread;
		bool running;
		int pendingOperations;
		DateTime lastActivity = DateTime.UtcNow;

		public MainThreadDispatcher()
		{
			thread = new Thread(Loop) { IsBackground = true, Name = "Main thread" };
			thread.Start();
		}

		/// <summary>
		/// Raised (on the main thread) with an exception that main-thread work did not handle; on a
		/// phone it would end the app.
		/// </summary>
		public event Action<Exception> UnhandledException;

		public bool IsMainThread => Thread.CurrentThread == thread;

		/// <summary>
		/// The async void methods (event handlers, commands, OnAppearing...) started on the main thread
		/// and not finished.
		/// </summary>
		public int PendingOperations => Volatile.Read(ref pendingOperations);

		public void Post(Action action)
		{
			lock (sync)
			{
				queue.Enqueue(action);
				lastActivity = DateTime.UtcNow;
				Monitor.PulseAll(sync);
			}
		}

		/// <summary>
		/// Runs <paramref name="tick"/> on the main thread every <paramref name="interval"/> while it
		/// returns true.
		/// </summary>
		public void StartTimer(TimeSpan interval, Func<bool> tick)
		{
			lock (sync)
			{
				timers.Add((DateTime.UtcNow + interval, interval, tick));
				Monitor.PulseAll(sync);
			}
		}

		/// <summary>
		/// Runs <paramref name="func"/> on the main thread and waits for its result.
		/// </summary>
		public T Invoke<T>(Func<T> func)
		{
			if (IsMainThread)
				return func();
			T result = default;
			Exception error = null;
			using (var done = new ManualResetEventSlim())
			{
				Post(() =>
				{
					try { result = func(); }
					catch (Exception e) { error = e; }
					finally { done.Set(); }
				});
				done.Wait();
			}
			if (error != null)
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
			return result;
		}

		public void Invoke(Action action)
		{
			Invoke(() => { action(); return 0; });
		}

		/// <summary>
		/// Waits until the main thread has had no work for <paramref name="quiet"/>, no queued
		/// thread-pool work is left, every timer due before <paramref name="timerHorizon"/> from now has
		/// run, and <paramref name="busy"/> (if given) reports false; gives up after
		/// <paramref name="max"/>. Returns whether it settled.
		/// </summary>
		public bool WaitIdle(TimeSpan quiet, TimeSpan timerHorizon, TimeSpan max, Func<bool> busy = null)
		{
			if (IsMainThread)
				throw new InvalidOperationException("WaitIdle cannot be called on the main thread");
			var start = DateTime.UtcNow;
			var horizon = start + timerHorizon;
			while (DateTime.UtcNow - start < max)
			{
				bool settled;
				lock (sync)
				{
					var now = DateTime.UtcNow;
					settled = !running && queue.Count == 0 && now - lastActivity >= quiet
						&& !timers.Exists(t => t.Due <= horizon) && ThreadPool.PendingWorkItemCount == 0;
				}
				if (settled && (busy == null || !Invoke(busy)))
					return true;
				Thread.Sleep(20);
			}
			return false;
		}

		void Loop()
		{
			SynchronizationContext.SetSynchronizationContext(new MainThreadContext(this));
			while (true)
			{
				Action next = null;
				lock (sync)
				{
					while (next == null)
					{
						var now = DateTime.UtcNow;
						if (queue.Count > 0)
						{
							next = queue.Dequeue();
							break;
						}
						int due = timers.FindIndex(t => t.Due <= now);
						if (due >= 0)
						{
							var timer = timers[due];
							timers.RemoveAt(due);
							next = () =>
							{
								if (timer.Tick())
									StartTimer(timer.Interval, timer.Tick);
							};
							break;
						}
						var wait = TimeSpan.FromMilliseconds(1000);
						foreach (var t in timers)
							if (t.Due - now < wait)
								wait = t.Due - now;
						Monitor.Wait(sync, wait < TimeSpan.Zero ? TimeSpan.Zero : wait);
					}
					running = true;
				}
				try
				{
					next();
				}
				catch (Exception e)
				{
					UnhandledException?.Invoke(e);
				}
				lock (sync)
				{
					running = false;
					lastActivity = DateTime.UtcNow;
				}
			}
		}

		sealed class MainThreadContext : SynchronizationContext
		{
			readonly MainThreadDispatcher dispatcher;

			public MainThreadContext(MainThreadDispatcher dispatcher)
			{
				this.dispatcher = dispatcher;
			}

			public override void Post(SendOrPostCallback d, object state) => dispatcher.Post(() => d(state));

			public override void Send(SendOrPostCallback d, object state) => dispatcher.Invoke(() => d(state));

			public override SynchronizationContext CreateCopy() => this;

			public override void OperationStarted() => Interlocked.Increment(ref dispatcher.pendingOperations);

			public override void OperationCompleted() => Interlocked.Decrement(ref dispatcher.pendingOperations);
		}
	}
}
