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
