namespace BCF_Manager
{
	/// <summary>
	/// Immutable event data; the tool id is set once and never changes.
	/// </summary>
	public sealed class PictureBoxToolClickedEventArgs
	{
		//---- A T T R I B U T E S ----
		private readonly int toolId;

		public int ToolId
		{
			get
			{
				return toolId;
			}
		}

		//---- M E T H O D S ----		
		public PictureBoxToolClickedEventArgs(int toolId)
		{
			this.toolId = toolId;
		}
	}
}
