namespace BCF_Manager
{
    public delegate void ChangeIssueStatusEventHandler(object sender, ChangeIssueStatusEventArgs e);

    public delegate void ChangeIssueOwnerEventHandler(object sender, ChangeIssueOwnerEventArgs e);

    public delegate void EditCommentTakeSnapshotEventHandler(object sender, EditCommentTakeSnapshotEventArgs e);

    public delegate void EditCommentShowLargeSnapshotEventHandler(object sender, EditCommentShowLargeSnapshotEventArgs e);

    public delegate void AddQuickCommentEventHandler(object sender, AddQuickCommentEventArgs e);
}

namespace BCFMCore
{
    /// <summary>Receives the model property changes BCFMCore reports.</summary>
    public delegate void PropertyUpdated(PropertyChangedArgs eventArgs);
}

namespace BCFMCore.IssueFilter
{
    /// <summary>Receives BCFMCore's request to refresh the issue filter panel.</summary>
    public delegate void ViewUpdatedCallback(RefreshIssueFilterPanelEventArgs eventArgs);

    /// <summary>Receives BCFMCore's analytics events of the issue filter.</summary>
    public delegate void TrackAnalyticsCallback(TrackIssueFilterAnalyticsEventArgs eventArgs);
}
