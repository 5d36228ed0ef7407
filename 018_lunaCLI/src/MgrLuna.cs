/*
 * Manager that builds its FormMgrLuna form, marks toolstrip item events from that form as handled,
 * forwards every event to the base handler, and runs Cleanup before base disposal.
 */
namespace lunaCLI
{
	using System.Runtime.ExceptionServices;
	using CutilDotNet.Util;
	using LunaDotNet;
	using static utilUIDotNet.Controls.Basic.ControlToolStrip;

	internal class MgrLuna : cadUIDll.MgrInterfaceBase
	{
		public class CommandGroup
		{
			public static int CommandGroupStandard = 0;
		}

		public class CommandType
		{
			public static int CommandChat = 0;
			public static int CommandThreads = 1;
			public static int CommandSettings = 2;
			public static int CommandInfo = 3;
			public static int CommandHelp = 4;
		}

		private void Cleanup()
		{
		}

		public override cadUIDotNet.Manager.FormMgrBase CreateForm()
		{
			return new FormMgrLuna();
		}

		protected override void Handle(object sender, DotNetCallbackArgs args)
		{
			if (sender != null && args != null)
			{
				// Exact type comparisons, so subclasses of the form or the event args do not
				// match.
				if (sender.GetType() == typeof(FormMgrLuna))
				{
					if (args.GetType() == typeof(ControlToolStripItemEventArgs))
					{
						if (args is ControlToolStripItemEventArgs)
						{
							args.Handled = true;
						}
					}
				}
			}
			// Reached whether or not the event was marked handled.
			base.Handle(sender, args);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Cleanup();
				}
				finally
				{
					// Runs even if Cleanup throws.
					base.Dispose(true);
				}
			}
			else
			{
				// Cleanup is skipped on this path.
				base.Dispose(false);
			}
		}
	}
}
