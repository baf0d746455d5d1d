namespace calrivio
{
    /// <summary>
    /// What a CNetInfo queued by the socket thread holds.
    /// </summary>
    public enum EMNetInfo_Type
    {
        EMNetInfo_RecvData,
        EMNetInfo_SendData,
        EMNetInfo_Error,
        EMNetInfo_Close,
        EMNetInfo_Connected,
    }
}
