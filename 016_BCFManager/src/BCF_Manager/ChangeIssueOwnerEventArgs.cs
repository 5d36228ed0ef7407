namespace BCF_Manager
{
	public sealed class ChangeIssueOwnerEventArgs
	{
		//---- A T T R I B U T E S ----
		private readonly uint ownerIndex;
		private readonly bool unassigned;

		public uint OwnerIndex
		{
			get
			{
				return ownerIndex;
			}
		}

		public bool Unassigned
		{
			get
			{
				return unassigned;
			}
		}

		//---- M E T H O D S ----		
		public ChangeIssueOwnerEventArgs()
		{
			// With no owner, the index is set to uint.MaxValue, so check Unassigned before using
			// OwnerIndex.
			this.ownerIndex = uint.MaxValue;
			this.unassigned = true;
		}

		/// <summary>
		/// Any index, uint.MaxValue included, counts as an assigned owner here.
		/// </summary>
		public ChangeIssueOwnerEventArgs(uint ownerIndex)
		{
			this.ownerIndex = ownerIndex;
			this.unassigned = false;
		}
	}
}
