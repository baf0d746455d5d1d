namespace calrivio
{
    // The state of AssetDownloadThread's worker thread.
    public enum eDownloadRunStatus
    {
        DRS_NONE,
        DRS_INIT,
        DRS_RUN,
        DRS_EXIT,
        DRS_ERROR
    }
}
