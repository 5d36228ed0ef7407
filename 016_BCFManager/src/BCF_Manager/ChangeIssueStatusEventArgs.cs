namespace BCF_Manager
{
	/// <summary>
	/// Immutable: the status and its analytics event name are fixed at construction.
	/// </summary>
	public sealed class ChangeIssueStatusEventArgs
	{
		//---- A T T R I B U T E S ----
		private readonly uint status;
		private readonly string analyticsEvent;

		public uint Status
		{
			get
			{
				return status;
			}
		}

		public string AnalyticsEvent
		{
			get
			{
				return analyticsEvent;
			}
		}

		//---- M E T H O D S ----		
		public ChangeIssueStatusEventArgs(uint status, string analyticsEvent)
		{
			this.status = status;
			// Stored as given, so it may be null.
			this.analyticsEvent = analyticsEvent;
		}
	}
}
