namespace IssueRows
{
    /// <summary>
    /// What the issue context menu may offer for one selected issue; DlgMain shows an entry only
    /// when every selected issue allows it.
    /// </summary>
    internal struct IssueRow
    {
        public bool OverwritePublish;
        public bool PutOnHold;
        public bool AllowPublish;
        public bool PublishNow;
        public bool DiscardReload;
        public bool Reload;
        public bool ViewInBc;
        public bool Resolve;
        public bool ResolveClose;
        public bool Close;
        public bool Reactivate;
        public bool Reopen;
        public bool Approve;
        public bool Reject;
        public bool Favorites;
    }
}
