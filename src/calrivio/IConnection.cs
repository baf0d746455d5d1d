namespace calrivio
{
    /// <summary>
    /// A connection to the game server, made by CConnectionManager.NewConnection.
    /// </summary>
    public interface IConnection
    {
        bool Connect(string host, int port);
        bool Send(byte[] data);
        bool isConnected { get; }
        bool TestConnected();
        void Close();
        /// <summary>
        /// Closes and gives the connection's slot back to its manager.
        /// </summary>
        void Release();
    }
}
