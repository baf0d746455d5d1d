namespace calrivio
{
    /// <summary>
    /// The code handed to IConnectionEventHandler.OnError, cast to int.
    /// </summary>
    public enum EMNetErrorCode
    {
        NetErrorCode_None = 0,
        NetErrorCode_ConnectFailed = 1,
        NetErrorCode_SendFailed = 2,
        NetErrorCode_RecvFailed = 3,
    }
}
