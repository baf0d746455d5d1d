namespace calrivio
{
    /// <summary>
    /// The scene environment as the core library reaches it; ClientEnironment implements it.
    /// </summary>
    public interface IClientEnvironment
    {
        bool active { get; }
        UnityEngine.Vector3 lightDirection { get; }
    }
}
