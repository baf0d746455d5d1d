namespace calrivio
{
    // The player's answer to AssetDownloadThread's download-error dialog.
    public enum eNotifyResult
    {
        NR_NONE,
        NR_RETRY,
        NR_CANCEL
    }
}
