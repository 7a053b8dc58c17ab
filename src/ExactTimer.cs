/*
 * Runs a managed callback from the Windows multimedia timer at millisecond resolution. Set TmrTick
 * before StartTimer, because timeSetEvent is given the delegate at that moment. The TmrTick field
 * keeps the delegate referenced for as long as this object lives. StopTimer kills the event whose
 * id the last StartTimer stored.
 */
using System;
using System.Runtime.InteropServices;


namespace Easy_Power
{
	#region For TI firmware library Tick function on C# delegation
	//Declare the API used by Hi-Res timer
	public class ExactTimer
	{
		private struct TimeCaps
		{
			public uint Minimum;

			public uint Maximum;

			public TimeCaps(uint minimum, uint maximum)
			{
				Minimum = minimum;
				Maximum = maximum;
			}
		}

		private uint _tmr;

		// Native code passes this pointer to every tick, so it is unmanaged memory, not a stack local.
		private static readonly IntPtr _userCtx = Marshal.AllocHGlobal(sizeof(int));

		public TimerEventHandler TmrTick = null;

		[DllImport("Winmm.dll")]
		static extern Int32 timeGetTime();

		[DllImport("winmm.dll")]
		private static extern uint timeGetDevCaps(out TimeCaps timeCaps, int size);

		[DllImport("WinMM.dll", EntryPoint = "timeSetEvent", SetLastError = true)]
		private static extern uint timeSetEvent(int msDelay, int msResolution, TimerEventHandler handler, IntPtr userCtx, int eventType);

		[DllImport("WinMM.dll", EntryPoint = "timeKillEvent", SetLastError = true)]
		private static extern uint timeKillEvent(uint timerEventId);

		public delegate void TimerEventHandler(uint id, uint msg, ref int userCtx, int rsv1, int rsv2);

		public void StartTimer(int intervalMs)
		{
			// Resolution 1 ms and event type 1 (TIME_PERIODIC) repeat the callback every
			// intervalMs until timeKillEvent is called with the id kept here.
			_tmr = timeSetEvent(intervalMs, 1, TmrTick, _userCtx, 1);
		}

		public void StopTimer()
		{
			timeKillEvent(_tmr);
		}
	}
	#endregion
}
