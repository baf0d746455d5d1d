namespace calrivio
{
    /// <summary>
    /// The game's resource loader: binary files, asset loads through the installed loader, and
    /// the recycling of instantiated objects.
    /// </summary>
    public static class GResources
    {
    }
}
