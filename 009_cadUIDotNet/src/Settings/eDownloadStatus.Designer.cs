namespace cadUIDotNet.Settings
{
    public enum eDownloadStatus
    {
        NotActive,
        Active,
        FinishedSuccess,
        FinishedFail
    }
}
