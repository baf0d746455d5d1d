namespace calrivio
{
    /// <summary>
    /// What a connection asks of the manager that owns it.
    /// </summary>
    public interface IConnectionManager
    {
        void DelConnection(int nID);
    }
}
