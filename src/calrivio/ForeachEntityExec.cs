namespace calrivio
{
    /// <summary>
    /// Called for each entity by EntityManager.ForeachEntities; returning false stops the walk.
    /// </summary>
    public delegate bool ForeachEntityExec(IEntityViewComponent entity);
}
