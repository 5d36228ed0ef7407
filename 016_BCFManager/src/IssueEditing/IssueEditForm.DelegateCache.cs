/*
 * Predicate, selector and single-field filter objects over issue objects of type NativeObject,
 * with some selector and caption methods over LabelEntry and CheckItem. DelegateCache holds one
 * shared instance whose methods answer yes/no questions about an issue: its approval status,
 * whether approve or disapprove is allowed, whether a move between stages 0, 1 and 2 is allowed,
 * and whether HasOwner() holds. Each filter class keeps one public field that the caller sets
 * before calling Matches, which compares one issue property to that field for exact equality.
 * Every constructor runs a bootstrapper initialization first, and the static helpers take object
 * and cast it to the concrete type.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Approval;
using BCF_Manager.IssueModels;
using CheckableItems;
using FieldValues;
using Filters;
using SelectionStates;

namespace IssueEditing
{
	internal partial class IssueEditForm : Form
	{
		private sealed partial class DelegateCache
		{
			/// <summary>
			/// The instance methods read no instance state, so this one shared instance can serve
			/// every caller.
			/// </summary>
			internal static readonly DelegateCache PredicateHost = new DelegateCache();

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DelegateCache()
			{
				// Runs the bootstrapper before any method is called on the instance; because
				// PredicateHost is a static field initializer, this first runs when the class is
				// first touched.
				EnsureInitialized();
			}

			/// <summary>
			/// SelectItem, SelectItemKey, SelectItemGroup and SelectItemOrder all return their
			/// argument unchanged, null included, so any ordering or grouping built on them
			/// compares whole LabelEntry objects.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal LabelEntry SelectItem(LabelEntry c)
			{
				return c;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal LabelEntry SelectItemKey(LabelEntry c)
			{
				return c;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool IsApproved(NativeObject c)
			{
				// Only approvalStatusApproved passes, and every other ApprovalStatus value gives
				// false; IsApprovedState runs the same test.
				return GetStatus(c) == ApprovalStatus.approvalStatusApproved;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool CanApprove(NativeObject c)
			{
				// Uses the one-argument IsOperationAllowed with no target value; CanApproveItem
				// makes the identical call.
				return HasAction(c, IssueOperation.operationIssueActionApprove);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool CanDisapprove(NativeObject c)
			{
				return HasAction(c, IssueOperation.operationIssueActionDisapprove);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal string GetCaption(CheckItem c)
			{
				// A null CheckItem throws NullReferenceException here rather than returning null.
				return c.Caption;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool IsNotArchived(NativeObject c)
			{
				// True exactly when IsArchived is false, which means when HasOwner() returns
				// false.
				return !IsArchived(c);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal LabelEntry SelectItemGroup(LabelEntry c)
			{
				return c;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal LabelEntry SelectItemOrder(LabelEntry c)
			{
				return c;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool IsNotArchivedItem(NativeObject c)
			{
				return !IsArchived(c);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool IsApprovedState(NativeObject c)
			{
				return GetStatus(c) == ApprovalStatus.approvalStatusApproved;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool CanChangeStageZeroToOne(NativeObject c)
			{
				// The && chain short-circuits in order: current stage first, then whether
				// change-status to stage 1 is allowed, then whether change-status itself is
				// allowed. For example, an issue at stage 2 returns false without either
				// IsOperationAllowed call being made.
				return GetStage(c) == 0
				       && HasChangeStatusValue(c, IssueOperation.operationIssueChangeStatus, 1u)
				       && HasAction(c, IssueOperation.operationIssueChangeStatus);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool CanChangeStageZeroToTwo(NativeObject c)
			{
				// Same three checks as CanChangeStageZeroToOne, but with 2u as the target stage.
				return GetStage(c) == 0
				       && HasChangeStatusValue(c, IssueOperation.operationIssueChangeStatus, 2u)
				       && HasAction(c, IssueOperation.operationIssueChangeStatus);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool CanChangeStageOneToTwo(NativeObject c)
			{
				// Stage must be 1 and the target is 2u; at stage 0 this returns false even if a
				// move to 2 is allowed.
				return GetStage(c) == 1 && HasChangeStatusValue(c, IssueOperation.operationIssueChangeStatus, 2u) &&
				       HasAction(c, IssueOperation.operationIssueChangeStatus);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool CanChangeStageTwoToZero(NativeObject c)
			{
				// The only check in this set that starts from stage 2, with 0u as the target, so
				// an issue at stage 2 can pass only this one.
				return GetStage(c) == 2 && HasChangeStatusValue(c, IssueOperation.operationIssueChangeStatus, 0u) &&
				       HasAction(c, IssueOperation.operationIssueChangeStatus);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool CanApproveItem(NativeObject c)
			{
				return HasAction(c, IssueOperation.operationIssueActionApprove);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool CanDisapproveItem(NativeObject c)
			{
				return HasAction(c, IssueOperation.operationIssueActionDisapprove);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool CanChangeStageOneToZero(NativeObject c)
			{
				// Stage 1 back to 0u. Together with CanChangeStageOneToTwo, this covers both moves
				// out of stage 1.
				return GetStage(c) == 1 && HasChangeStatusValue(c, IssueOperation.operationIssueChangeStatus, 0u) &&
				       HasAction(c, IssueOperation.operationIssueChangeStatus);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool IsSelected(SelectionState c)
			{
				// The argument is already a SelectionState, so the cast inside ReadSelected only
				// fails when the argument is null.
				return ReadSelected(c);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void EnsureInitialized()
			{
				// Each class in the file has its own copy of this helper calling the same
				// initializer, so each one can be created in any order.
				RuntimeSupport.Bootstrapper.Initialize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static ApprovalStatus GetStatus(object c)
			{
				// The parameter is object, so passing anything other than a NativeObject throws
				// InvalidCastException rather than failing to compile. A null argument throws when
				// GetApprovalStatus is called.
				return ((NativeObject)c).GetApprovalStatus();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool HasAction(object c, IssueOperation e)
			{
				// The two-argument overload used by HasChangeStatusValue also checks the target
				// value; this form checks only the operation.
				return ((NativeObject)c).IsOperationAllowed(e);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsArchived(object c)
			{
				// Returns HasOwner() unchanged; IsNotArchived and IsNotArchivedItem both negate
				// it.
				return ((NativeObject)c).HasOwner();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static uint GetStage(object c)
			{
				// Reads GetStatus(), the uint compared with 0, 1 and 2 by the stage-change
				// predicates.
				return ((NativeObject)c).GetStatus();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool HasChangeStatusValue(object c, IssueOperation e, uint g)
			{
				// Returns the bool from IsOperationAllowed for the given operation and target stage g.
				return ((NativeObject)c).IsOperationAllowed(e, g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool ReadSelected(object c)
			{
				// A null or non-SelectionState argument throws here.
				return ((SelectionStates.SelectionState)c).Selected;
			}
		}

		private sealed class AssignmentFilter
		{
			/// <summary>
			/// Owner index to match; it defaults to 0 until the caller sets it.
			/// </summary>
			public uint assigned;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AssignmentFilter()
			{
				EnsureInitialized();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool Matches(NativeObject c)
			{
				// Only items whose HasOwner() returns true can match, whatever their owner. If
				// assigned is never set it stays 0, so such an item must report owner id 0.
				return IsArchived(c) && GetOwnerId(c) == assigned;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void EnsureInitialized()
			{
				RuntimeSupport.Bootstrapper.Initialize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsArchived(object c)
			{
				return ((NativeObject)c).HasOwner();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static uint GetOwnerId(object c)
			{
				return ((NativeObject)c).GetOwnerIndex();
			}
		}

		private sealed class StatusFilter
		{
			/// <summary>
			/// Stage value to match; defaults to 0, so an unset filter matches issues whose
			/// GetStatus() is 0.
			/// </summary>
			public uint status;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public StatusFilter()
			{
				EnsureInitialized();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool Matches(NativeObject c)
			{
				// Compares the same GetStatus() value that DelegateCache.GetStage reads.
				return GetStatus(c) == status;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void EnsureInitialized()
			{
				RuntimeSupport.Bootstrapper.Initialize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static uint GetStatus(object c)
			{
				return ((NativeObject)c).GetStatus();
			}
		}

		private sealed class DescriptionFilter
		{
			/// <summary>
			/// Left null until set, and then it matches only issues whose description is also null.
			/// </summary>
			public string description;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DescriptionFilter()
			{
				EnsureInitialized();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool Matches(NativeObject c)
			{
				// The casts make == compare string contents, ordinal and case-sensitive, rather
				// than references. Two nulls are equal, but null and "" are not.
				return EqualsText(GetDescription(c), description);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void EnsureInitialized()
			{
				RuntimeSupport.Bootstrapper.Initialize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetDescription(object c)
			{
				return ((NativeObject)c).GetDescription();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool EqualsText(object c, object e)
			{
				// If GetDescription returned something other than a string, this cast would throw
				// InvalidCastException.
				return (string)c == (string)e;
			}
		}

		private sealed class TypeFilter
		{
			/// <summary>
			/// The only signed field among the filters. It is compared as long against an unsigned
			/// code.
			/// </summary>
			public int type;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TypeFilter()
			{
				EnsureInitialized();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool Matches(NativeObject c)
			{
				// Both sides widen to long, so no value wraps around. A negative type such as -1
				// can never equal a uint code, so it matches nothing.
				return (long)GetTypeCode(c) == type;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void EnsureInitialized()
			{
				RuntimeSupport.Bootstrapper.Initialize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static uint GetTypeCode(object c)
			{
				return ((NativeObject)c).GetIssueType();
			}
		}

		private sealed class AreaFilter
		{
			/// <summary>
			/// Area value to match exactly; defaults to 0.
			/// </summary>
			public uint area;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AreaFilter()
			{
				EnsureInitialized();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool Matches(NativeObject c)
			{
				// Comparison is uint to uint, with no range or hierarchy between areas.
				return GetArea(c) == area;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void EnsureInitialized()
			{
				RuntimeSupport.Bootstrapper.Initialize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static uint GetArea(object c)
			{
				return ((NativeObject)c).GetArea();
			}
		}

		private sealed class MilestoneFilter
		{
			/// <summary>
			/// Milestone value to match; defaults to 0.
			/// </summary>
			public uint milestone;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public MilestoneFilter()
			{
				EnsureInitialized();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool Matches(NativeObject c)
			{
				// Exact match on the value from GetMilestone().
				return GetMilestone(c) == milestone;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void EnsureInitialized()
			{
				RuntimeSupport.Bootstrapper.Initialize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static uint GetMilestone(object c)
			{
				return ((NativeObject)c).GetMilestone();
			}
		}

		private sealed class PriorityFilter
		{
			/// <summary>
			/// Priority value to match; defaults to 0.
			/// </summary>
			public uint priority;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public PriorityFilter()
			{
				EnsureInitialized();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool Matches(NativeObject c)
			{
				// Exact match on the value from GetPriority(). A higher or lower priority does not
				// match.
				return GetPriority(c) == priority;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void EnsureInitialized()
			{
				RuntimeSupport.Bootstrapper.Initialize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static uint GetPriority(object c)
			{
				return ((NativeObject)c).GetPriority();
			}
		}

		private sealed class AssigneeFilter
		{
			/// <summary>
			/// Holds the same kind of owner index as AssignmentFilter.assigned, and is read the
			/// same way through GetOwnerIndex().
			/// </summary>
			public uint assigned;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AssigneeFilter()
			{
				EnsureInitialized();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool Matches(NativeObject c)
			{
				// Same test as AssignmentFilter.Matches: HasOwner() must be true and GetOwnerId()
				// must equal assigned.
				return IsArchived(c) && GetAssignee(c) == assigned;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void EnsureInitialized()
			{
				RuntimeSupport.Bootstrapper.Initialize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsArchived(object c)
			{
				return ((NativeObject)c).HasOwner();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static uint GetAssignee(object c)
			{
				return ((NativeObject)c).GetOwnerIndex();
			}
		}

		private sealed class ApprovalState
		{
			/// <summary>
			/// Approver count to match; at its default of 0, only issues that report zero approvers
			/// match.
			/// </summary>
			public uint numberOfApprovers;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ApprovalState()
			{
				EnsureInitialized();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool Matches(NativeObject c)
			{
				// An exact count: with numberOfApprovers = 2, an issue with 3 approvers does not
				// match.
				return GetApproverCount(c) == numberOfApprovers;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void EnsureInitialized()
			{
				RuntimeSupport.Bootstrapper.Initialize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static uint GetApproverCount(object c)
			{
				return ((NativeObject)c).GetNumberOfApprovers();
			}
		}

		private sealed partial class DeadlineFilter
		{
			/// <summary>
			/// Read by no method shown here; the constructor calls EnsureLoaded instead of the
			/// EnsureInitialized used by the other classes.
			/// </summary>
			public string deadline;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DeadlineFilter()
			{
				EnsureLoaded();
			}
		}
	}
}
