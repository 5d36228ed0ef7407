/*
 * Measures elapsed milliseconds with a Stopwatch that starts on construction; Start resets it,
 * Stop freezes it, and Split reads it without leaving it stopped.
 */
using System;
using System.Diagnostics;

namespace CALROREX.Standard.BasicFunc
{
	public class CTimer
	{
		private Stopwatch m_timer = new Stopwatch();

		public CTimer()
		{
			Start();
		}

		~CTimer()
		{
		}

		public void Start() { m_timer.Reset(); m_timer.Start(); }
		public int Stop() { m_timer.Stop(); return (int)m_timer.ElapsedMilliseconds; }
		public int Split() { m_timer.Stop(); int i = (int)m_timer.ElapsedMilliseconds; m_timer.Start(); return i; }

		public override string ToString()
		{
			// Reports the split time in seconds, so 1234 ms gives 1.23 sec.
			return (this.Split() / 1000d).ToString("###,##0.00") + " sec";
		}
	}
}
