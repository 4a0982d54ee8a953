/*
 * Runs a handler periodically on a dedicated highest-priority thread that sleeps, then invokes the
 * handler, looping until Dispose aborts the thread.
 */
using System;
using System.Threading;
namespace ThreadWorkers {
	internal class WorkerThread : Core.ManagedBase, IDisposable {
		private Thread thread;
		private int periodMs;
		private Callbacks.ActionHandler elapsedHandler;
		private bool disposed;
		public WorkerThread(Callbacks.ActionHandler onTimerElapsed, int periodMs) {
			// Periods below 1 ms are rejected before any thread is created.
			if (periodMs < 1) {
				throw new ArgumentException(ResourceLoading.ResourceLoader.ReadEncodedString(15242), ResourceLoading.ResourceLoader.ReadEncodedString(15322));
			}
			thread = new Thread(new ThreadStart(Run));
			thread.Priority = ThreadPriority.Highest;
			elapsedHandler = onTimerElapsed;
			this.periodMs = periodMs;
			thread.Start();
		}
		public void Dispose() {
			if (disposed == false) {
				GC.SuppressFinalize(this);
				try {
					// Aborting is the only way the endless loop in Run ends.
					thread.Abort();
				} catch (ThreadStateException) {} // Do nothing. We just want to ensure we won't get an exception leaving Dispose.
				thread = null;
				disposed = true;
			}
		}
		private void Run() {
			while (true) {
				// The first call comes one full period after start, and each interval is the
				// period plus the handler's run time.
				Thread.Sleep(periodMs);
				if (elapsedHandler != null) {
					try {
						elapsedHandler.Invoke();

					}
					catch { }
				}
			}
		}
	} // internal class WorkerThread
} // namespace ThreadWorkers
