namespace calrivio
{
    /// <summary>
    /// Body part slots of an entity view; 0 is the main body whose animator drives the others.
    /// </summary>
    public enum EntityBodyPart
    {
        Body = 0,
        Head = 1,
        Weapon = 2,
        SubWeapon = 3,
        Wing = 4,
        Mount = 5,
        Max = 6,
    }
}
