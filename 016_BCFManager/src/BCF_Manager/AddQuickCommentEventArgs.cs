/*
 * Carries a quick comment's text and whether a snapshot should be taken with it, both fixed at
 * construction and read-only afterwards.
 */
namespace BCF_Manager
{
	public class AddQuickCommentEventArgs
	{
		private readonly string comment;

		private readonly bool withSnapshot;

		public string Comment
		{
			get
			{
				return comment;
			}
		}

		public bool WithSnapshot
		{
			get
			{
				return withSnapshot;
			}
		}

		public AddQuickCommentEventArgs(string comment, bool withSnapshot = false)
		{
			this.comment = comment;
			this.withSnapshot = withSnapshot;
		}
	}
}
