/*
 * Pairs an issue with its index as an immutable value with value equality. Two pairs are equal
 * when both components match under their default equality comparers, and the hash code combines
 * the same two components, so equal pairs hash alike and work as dictionary keys or set members.
 * ToString fills a format string taken from resources with the text of each component.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;


using System.Collections.Generic;
namespace Core.Pairs
{
	internal sealed class IssuePair<TIssue, TIssueIndex>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TIssue issueField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TIssueIndex issueIndexField;

		public TIssue issue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return issueField;
			}
		}

		public TIssueIndex issueIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return issueIndexField;
			}
		}

		[DebuggerHidden]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IssuePair(TIssue issue, TIssueIndex issueIndex)
		{
			issueField = issue;
			issueIndexField = issueIndex;
		}

		[DebuggerHidden]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Equals(object obj)
		{
			IssuePair<TIssue, TIssueIndex> other = obj as IssuePair<TIssue, TIssueIndex>;
			// The same instance returns true at once; `as` yields null for any other type, which
			// then returns false.
			if ((object)this == other)
			{
				return true;
			}
			if (other == null)
			{
				return false;
			}
			if (!EqualityComparer<TIssue>.Default.Equals(issueField, other.issueField))
			{
				return false;
			}
			return EqualityComparer<TIssueIndex>.Default.Equals(issueIndexField, other.issueIndexField);
		}

		[DebuggerHidden]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetHashCode()
		{
			// The seed is multiplied by the constant, then the first hash is added, then the
			// result is multiplied again and the second hash is added; unchecked lets overflow
			// wrap instead of throwing.
			return unchecked((144705162 * -1521134295 + EqualityComparer<TIssue>.Default.GetHashCode(issueField)) * -1521134295 + EqualityComparer<TIssueIndex>.Default.GetHashCode(issueIndexField));
		}

		[DebuggerHidden]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			string format = ResourceLookup.ResourceLookup.GetString(0);
			object[] array = new object[2];
			// A null component is passed as a null argument, which string.Format renders as empty
			// text.
			array[0] = (issueField != null) ? issueField.ToString() : null;
			array[1] = (issueIndexField != null) ? issueIndexField.ToString() : null;
			return string.Format(null, format, array);
		}
	}
}
