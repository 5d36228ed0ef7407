/*
 * Mutable record pairing an IssueData with two positions, a signed itemIndex and an unsigned
 * issueIndex, plus three separate favorite-set flags. Every member is a plain get/set property
 * with no validation, so any index value and any mix of flags can be stored.
 */
using System.Runtime.CompilerServices;
using Yqq0r0Rlqvaekms7ysy;

namespace IssueTracking
{
	internal class ItemRecord
	{
		private int itemIndex;
		/// <summary>
		/// The flags are separate fields rather than one enum, so an item can be in the red, yellow
		/// and green sets at once, or in none.
		/// </summary>
		private bool isInFavoritesSetRed;
		private bool isInFavoritesSetYellow;
		private bool isInFavoritesSetGreen;
		private IssueData issue;
		private uint issueIndex;

		public IssueData Issue
		{
			// NoInlining keeps each accessor a real method call that the JIT does not fold into
			// its caller.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => issue;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => issue = value;
		}

		public int ItemIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => itemIndex;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => itemIndex = value;
		}


		public uint IssueIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => issueIndex;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => issueIndex = value;
		}

		public bool IsInFavoritesSetRed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => isInFavoritesSetRed;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => isInFavoritesSetRed = value;
		}

		public bool IsInFavoritesSetYellow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => isInFavoritesSetYellow;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => isInFavoritesSetYellow = value;
		}

		public bool IsInFavoritesSetGreen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => isInFavoritesSetGreen;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => isInFavoritesSetGreen = value;
		}
	}
}
