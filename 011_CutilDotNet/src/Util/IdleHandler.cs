/*
 * Raises the Idle event from a Windows Forms timer created by Init, with IntervalMS defaulting to
 * 100 ms. Each tick raises Idle while it is enabled and has subscribers, and every 3000th raise
 * also forces a garbage collection.
 */
using System;
using System.Windows.Forms;
using CutilDotNet.Util;

namespace CutilDotNet.Util
{
	public class IdleHandler
	{
		public delegate void IdleEventHandler();
    public static event IdleEventHandler Idle;
		
    private static Timer timer;
    private static int idleCount = 0;
    private const int ConstCollectIdleCount = 3000; // Aufruf alle 5 Minuten
    private static int intervalMS = 100;
    public static int IntervalMS
    {
      get { return intervalMS; }
      set
      {
        intervalMS = value;
        // Before Init, the value is only stored, and it is used when the timer is created.
        if (timer != null && timer.Interval != intervalMS)
          timer.Interval = intervalMS;
      }
    }

    internal static void Init()
    {
      timer = new Timer();
      timer.Interval = intervalMS;
      timer.Enabled = true;
      timer.Tick += new EventHandler(timer_Tick);
      enabled = true;
    }
		
    ~IdleHandler()
    {
      timer.Tick -= new EventHandler(timer_Tick);
      timer.Dispose();
    }

    static bool enabled;

    public static void Enable()
    {
      enabled = true;
    }

    public static void Disable()
    {
      // Only stops raising Idle; the timer keeps ticking.
      enabled = false;
    }
    
      private static	void timer_Tick(object sender, EventArgs e)
    {
      try
      {
        OnIdle();
      }
      catch (Exception ex)
      {
        // The timer stays stopped while ExceptionHandler.Handle runs, which may show a modal
        // message box, so no ticks fire in the meantime. finally restarts it.
        timer.Stop();
        try
        {
          ExceptionHandler.Handle(ex);
        }
        finally
        {
          timer.Start();
        }
      }
    }

    public static void OnIdle()
    {
      if (enabled && Idle != null)
      {
        Idle();
        // idleCount only advances when Idle is actually raised, so disabled periods delay the next
        // collection.
        ++idleCount;
        if (idleCount == ConstCollectIdleCount)
        {
          System.GC.Collect();
          idleCount = 0;
        }
      }
    }
  }
}
