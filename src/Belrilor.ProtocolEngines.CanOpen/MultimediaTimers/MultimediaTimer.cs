/*
 * Runs a handler periodically through the Windows multimedia timer API via P/Invoke. The
 * constructor registers a periodic event and throws if none is created. Each native tick calls
 * OnTimerTick, which invokes the handler. Dispose kills the event and drops the references.
 */
using System;
namespace MultimediaTimers {
	internal class MultimediaTimer : Core.ManagedBase, IDisposable {
		private delegate void MultimediaTimerCallback(int id, int msg, int user, int param1, int param2);
		[System.Runtime.InteropServices.DllImport("winmm.dll", EntryPoint = "timeSetEvent")]
		private static extern int TimeSetEvent(int delay, int resolution, MultimediaTimer.MultimediaTimerCallback callback, int user, int eventType);
		[System.Runtime.InteropServices.DllImport("winmm.dll", EntryPoint = "timeKillEvent")]
		private static extern int TimeKillEvent(int timerId);
		private Callbacks.ActionHandler elapsedHandler;
		/// <summary>
		/// Holding the delegate in a field keeps it reachable so the garbage collector does not
		/// collect it while native code can still call it.
		/// </summary>
		private MultimediaTimer.MultimediaTimerCallback timerCallback;
		private int timerId;
		private bool disposed;
		public MultimediaTimer(Callbacks.ActionHandler onTimerElapsed, int periodMs) {
			elapsedHandler = onTimerElapsed;
			timerCallback = new MultimediaTimer.MultimediaTimerCallback(OnTimerTick);
			// Periodic event (last argument 1) with resolution 0; a returned id of 0 means the
			// timer was not created. Without winmm there is no multimedia timer either.
			try {
				timerId = TimeSetEvent(periodMs, 0, timerCallback, 0, 1);
			} catch (DllNotFoundException) {
				timerId = 0;
			}
			if (timerId == 0) {
				throw new System.Runtime.InteropServices.ExternalException(ResourceLoading.ResourceLoader.ReadEncodedString(15162));
			}
		}
		public virtual void Dispose() {
			if (disposed == false) {
				// The native timer is stopped before the handler is cleared; once disposed is set,
				// later calls do nothing.
				TimeKillEvent(timerId);
				disposed = true;
				elapsedHandler = null;
				timerCallback = null;
				GC.SuppressFinalize(this);
			}
		}
		private void OnTimerTick(int id, int msg, int user, int param1, int param2) {
			// Dispose nulls the handler, so a tick arriving afterwards does nothing.
			if (elapsedHandler != null) {
				try {
					elapsedHandler.Invoke();

				} catch {}
			}
		}
	} // internal class MultimediaTimer
} // namespace MultimediaTimers
