namespace calrivio
{
    // The state of AssetDownloadThread's download-error dialog.
    public enum eNotifyStatus
    {
        NS_NONE,
        NS_START,
        NS_SHOWED,
        NS_CONFIRM,
        NS_EXIT
    }
}
