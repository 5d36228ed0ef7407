// Native enums of JaltaTra_csx and BCFMCore.dll that the managed proxies name but whose C# proxies
// are not in the tree. Members are the ones the code uses; the native values are passed through
// as int, so a default(...) that means "none" stays 0.

/// <summary>Comparison of a filter rule (BCFMCore).</summary>
public enum OperatorType
{
    Equals,
    NOT_EQUAL,
    GREATER,
    GreaterThanOrEquals,
    LessThanOrEquals
}

/// <summary>Kind of a filter rule (BCFMCore).</summary>
public enum RuleType
{
}

/// <summary>Drop-downs of the issue filter window (BCFMCore presenter ids).</summary>
public enum UIDropDownId : uint
{
    IssueType,
    Area,
    Milestone,
    Label,
    Priority,
    PriorityOperator,
    DeadlineOperator,
    AssignedTo,
    CreatedBy,
    Approval,
    CustomLabel1,
    CustomLabel2
}

/// <summary>Check boxes of the issue filter window (BCFMCore presenter ids).</summary>
public enum UICheckBoxId : uint
{
    ActiveIssues,
    ResolvedIssues,
    ClosedIssues,
    IssuesIHaveToApprove,
    HideIssuesNotVisibleForAll
}

/// <summary>Analytics events raised by the issue filter (BCFMCore).</summary>
public enum IssueFilterAnalyticsEvent
{
}

/// <summary>Image format of a user's avatar (JaltaTra).</summary>
public enum AvatarType
{
    None,
    Unknown,
    PNG,
    SVG
}

namespace FieldDefinitions
{
    /// <summary>Issue fields (JaltaTra); fieldIdUnknown is the default meaning "no field".</summary>
    public enum FieldIds
    {
        fieldIdUnknown,
        fieldIdTitle,
        fieldIdDescription,
        fieldIdStatus,
        fieldIdType,
        fieldIdPriority,
        fieldIdOwner,
        fieldIdArea,
        fieldIdMilestone,
        fieldIdLabels,
        fieldIdDeadline,
        fieldIdVisibility,
        fieldIdApprovers,
        fieldIdCustomSelect1,
        fieldIdCustomSelect2,
        fieldIdCustomText1,
        fieldIdCustomText2
    }
}

namespace Filters
{
    /// <summary>Operations a user may be allowed to do on a project, issue or comment (JaltaTra).</summary>
    public enum IssueOperation
    {
        operationProjectActionSave,
        operationProjectCreateIssue,
        operationIssueActionEdit,
        operationIssueActionApprove,
        operationIssueActionDisapprove,
        operationIssueChangeTitle,
        operationIssueChangeDescription,
        operationIssueChangeStatus,
        operationIssueChangeType,
        operationIssueChangePriority,
        operationIssueChangeOwner,
        operationIssueChangeArea,
        operationIssueChangeMilestone,
        operationIssueChangeVisibility,
        operationIssueChangeCustomSelectField1,
        operationIssueChangeCustomSelectField2,
        operationIssueChangeCustomTextField1,
        operationIssueChangeCustomTextField2,
        operationIssueCreateComment,
        operationIssueCreateApprover,
        operationIssueRemoveApprover,
        operationIssueCreateNotifiedUser,
        operationIssueRemoveNotifiedUser,
        operationIssueCreateFavoritesSet,
        operationCommentActionEdit
    }
}

namespace IssueCodes
{
    /// <summary>Result codes of publishing and connecting (JaltaTra).</summary>
    public enum PublishMessageCode
    {
        messageCodeConnectionError,
        messageCodeAccessDenied,
        messageCodePublishFailedModified,
        messageCodePublishFailedProjectNotActive,
        messageCodePublishFailedEditRightRevoked,
        messageCodePublishFailedAssignRightRevoked,
        messageCodePublishFailedClosingRightRevoked,
        messageCodePublishFailedChangeVisibilityNotAllowed,
        messageCodePublishFailedValueMadeUnavailableFavoritesSet,
        messageCodePublishFailedValueMadeUnavailableIssueArea,
        messageCodePublishFailedValueMadeUnavailableIssueCustomSelect1,
        messageCodePublishFailedValueMadeUnavailableIssueCustomSelect2,
        messageCodePublishFailedValueMadeUnavailableIssueLabel,
        messageCodePublishFailedValueMadeUnavailableIssueMilestone,
        messageCodePublishFailedValueMadeUnavailableIssueType,
        messageCodePublishFailedValueMadeUnavailableIssueVisibility,
        messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldArea,
        messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomSelect1,
        messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomSelect2,
        messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomText1,
        messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomText2,
        messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldDeadline,
        messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldLabels,
        messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldMilestone,
        messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldOwner,
        messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldPriority,
        messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldType,
        messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldVisibility
    }
}

namespace Options
{
    /// <summary>How the project manager connects to the server (JaltaTra).</summary>
    public enum OptionKind
    {
        connectModeBcfApiAuto
    }
}

namespace Results
{
    /// <summary>Result of setting up a server connection (JaltaTra).</summary>
    public enum Status
    {
    }
}

namespace Properties
{
    /// <summary>Server-side features of a project manager connection (JaltaTra).</summary>
    public enum PropertyId
    {
    }
}

namespace TeamRoles
{
    /// <summary>Role of a team member in a project (JaltaTra).</summary>
    public enum DescriptorKind
    {
        teamMemberRoleViewer,
        teamMemberRoleEditor,
        teamMemberRoleReviewer,
        teamMemberRoleProjectLeader
    }
}

/// <summary>Which parts of the issue filter window BCFMCore asks to refresh (bit flags).</summary>
[System.Flags]
public enum UIRefreshHintFlag : uint
{
    FILTER_SAVED_FILTERS = 1u << 0,
    FILTER_SELECT = 1u << 1,
    FILTER_DEADLINE_DATE = 1u << 2,
    FILTER_DEADLINE_OPERATOR = 1u << 3,
    FILTER_TYPE = 1u << 4,
    FILTER_AREA = 1u << 5,
    FILTER_MILESTONE = 1u << 6,
    FILTER_LABEL = 1u << 7,
    FILTER_PRIORITY = 1u << 8,
    FILTER_PRIORITY_OPERATOR = 1u << 9,
    FILTER_ASSIGNED_TO = 1u << 10,
    FILTER_CREATEDBY = 1u << 11,
    FILTER_APPROVAL = 1u << 12,
    FILTER_CUSTOMLABEL_1 = 1u << 13,
    FILTER_CUSTOMLABEL_2 = 1u << 14,
    SHOW_ACTIVE = 1u << 15,
    SHOW_RESOLVED = 1u << 16,
    SHOW_CLOSED = 1u << 17,
    SHOW_TO_APPROVE = 1u << 18,
    HIDE_INVISIBLE_FOR_ALL = 1u << 19,
    DELETE_FILTER = 1u << 20,
    RESET_FILTER = 1u << 21,
    SAVE_FILTER = 1u << 22
}

/// <summary>Status of an issue (JaltaTra_csx): active, resolved, closed.</summary>
public enum eIssueStatus : uint
{
    _IssueStatusActive,
    _IssueStatusResolved,
    _IssueStatusClosed
}
