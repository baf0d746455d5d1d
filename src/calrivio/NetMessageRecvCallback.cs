namespace calrivio
{
    /// <summary>
    /// A C# handler registered with NetMessageDispatcher. offset is where the body starts in buf,
    /// right after the head.
    /// </summary>
    public delegate void NetMessageRecvCallback(SGameMsgHead head, byte[] buf, int offset);
}
