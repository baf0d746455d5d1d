namespace calrivio
{
    // The state of one download in AssetDownloadThread.
    public enum eDownloadStatus
    {
        DS_NEW,
        DS_PREPARE,
        DS_INIT,
        DS_DOWNING,
        DS_COMPLETED,
        DS_ERROR,
        DS_CONFIRM
    }
}
