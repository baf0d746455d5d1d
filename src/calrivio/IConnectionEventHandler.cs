namespace calrivio
{
    /// <summary>
    /// Receives a connection's events on the main thread, from CConnectionManager.DispatchNetwork.
    /// While valid is false, events are dropped.
    /// </summary>
    public interface IConnectionEventHandler
    {
        bool valid { get; }
        void OnRecv(IConnection conn, byte[] data);
        void OnSendFinish(IConnection conn, int nLen);
        void OnError(IConnection conn, int nErrorCode);
        void OnClose(IConnection conn);
        void OnConnected(IConnection conn);
    }
}
