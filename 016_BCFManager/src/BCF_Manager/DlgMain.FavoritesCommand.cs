using System;
using System.Windows.Forms;
using BCF_Manager;
using BCF_Manager.IssueModels;
using Configuration;
using Events;
using FavoriteItems;
using Trace = System.Diagnostics.Trace;

namespace BCF_Manager
{
	public partial class DlgMain : UserControl
	{
		#region class ColumnCommand

		/// <summary>
		///   Applies favorite markers to the issues of a right-click event.
		/// </summary>
		internal partial class ColumnCommand : Commands.ICommand
		{
			#region Methods

			/// <summary>
			///   Toggles the red favorite marker on the selected issues.
			/// </summary>
			//------------------------------------------------------------------
			private bool ApplyFavoritesToAllIssues()
			{
				bool changed = false;
				// A mixed selection sets red on every item; otherwise each item flips. For
				// example, 3 items with 1 red all become red, 3 red items all lose red, and 3
				// unmarked items all gain red.
				bool setAll = !mRightClickEventData.AllInFavoritesSetRed
				              && !mRightClickEventData.NoneInFavoritesSetRed;

				foreach (FavoriteItem item in mRightClickEventData.ItemData)
				{
					// Yellow and green are passed with their current values so that they survive
					// the reset in SetFavoriteFlags.
					SetFavoriteFlags(item.Issue, item.ItemIndex,
						setAll || !item.IsInFavoritesSetRed,
						item.IsInFavoritesSetYellow,
						item.IsInFavoritesSetGreen);
					// The row is refreshed for every item, even when its markers did not change.
					mDlgMain.UpdateIssueRow(item.Issue, item.IssueIndex);

					if (!setAll || !item.IsInFavoritesSetRed)
					{
						changed = true;
					}
				}

				return changed;
			}

			/// <summary>
			///   Toggles the yellow favorite marker on the selected issues.
			/// </summary>
			//------------------------------------------------------------------
			private bool ApplyFavoritesWithReset()
			{
				bool changed = false;
				// Same rule as the red toggle, applied to yellow. A mixed selection sets yellow
				// everywhere; otherwise each item flips.
				bool setAll = !mRightClickEventData.AllInFavoritesSetYellow
				              && !mRightClickEventData.NoneInFavoritesSetYellow;

				foreach (FavoriteItem item in mRightClickEventData.ItemData)
				{
					// Red and green keep their current values so the reset does not drop them.
					SetFavoriteFlags(item.Issue, item.ItemIndex,
						item.IsInFavoritesSetRed,
						setAll || !item.IsInFavoritesSetYellow,
						item.IsInFavoritesSetGreen);
					mDlgMain.UpdateIssueRow(item.Issue, item.IssueIndex);

					if (!setAll || !item.IsInFavoritesSetYellow)
					{
						changed = true;
					}
				}

				return changed;
			}

			/// <summary>
			///   Toggles the green favorite marker on the selected issues.
			/// </summary>
			//------------------------------------------------------------------
			private bool ApplyGreenFavorites()
			{
				bool changed = false;
				// Same rule as the red toggle, applied to green. A mixed selection sets green
				// everywhere; otherwise each item flips.
				bool setAll = !mRightClickEventData.AllInFavoritesSetGreen
				              && !mRightClickEventData.NoneInFavoritesSetGreen;

				foreach (FavoriteItem item in mRightClickEventData.ItemData)
				{
					// Red and yellow keep their current values so the reset does not drop them.
					SetFavoriteFlags(item.Issue, item.ItemIndex,
						item.IsInFavoritesSetRed,
						item.IsInFavoritesSetYellow,
						setAll || !item.IsInFavoritesSetGreen);
					mDlgMain.UpdateIssueRow(item.Issue, item.IssueIndex);

					if (!setAll || !item.IsInFavoritesSetGreen)
					{
						changed = true;
					}
				}

				return changed;
			}

			/// <summary>
			///   Resets the favorite markers of an issue and sets the requested ones.
			/// </summary>
			/// <param name="issue">The BCF issue.</param>
			/// <param name="itemIndex">The item index.</param>
			/// <param name="red">Set the red marker.</param>
			/// <param name="yellow">Set the yellow marker.</param>
			/// <param name="green">Set the green marker.</param>
			//------------------------------------------------------------------
			private void SetFavoriteFlags(NativeObject issue, int itemIndex,
				bool red, bool yellow, bool green)
			{
				try
				{
					// RemoveAllFavoritesSets runs before the requested sets are added, so any flag passed as false
					// ends up unset.
					issue.RemoveAllFavoritesSets();

					if (red)
					{
						// Serials 0, 1 and 2 map to red, yellow and green. All three can be set
						// together.
						issue.AddFavoritesSet(0u);
					}
					if (yellow)
					{
						issue.AddFavoritesSet(1u);
					}
					if (green)
					{
						issue.AddFavoritesSet(2u);
					}

					issue.IncludeInPublish(true);
				}
				catch (Exception ex)
				{
					// The failure is swallowed so that one failing issue does not stop the
					// callers' loops over the other selected issues.
					AppSettings.HandleIgnoredException(ex);
				}
			}

			#endregion
		}

		#endregion

		#region class CellCommand

		internal partial class CellCommand : Commands.ICommand
		{
			#region Init.

			/// <summary>
			///   Ctor.
			/// </summary>
			/// <param name="dlgMain">Ref. to the main dialog.</param>
			/// <param name="issue">The BCF issue.</param>
			/// <param name="issueIndex">The BCF issue index.</param>
			/// <param name="commentIndex">The BCF comment index.</param>
			public CellCommand(DlgMain dlgMain,
				NativeObject issue, uint issueIndex, uint commentIndex)
			{
				mDlgMain = dlgMain;
				mIssue = issue;
				mIssueIndex = issueIndex;
				mCommentIndex = commentIndex;
			}

			#endregion

			private readonly DlgMain mDlgMain;

			private readonly NativeObject mIssue;

			private readonly uint mIssueIndex, mCommentIndex;
		}

		#endregion
	}
}
