namespace calrivio
{
    /// <summary>
    /// Entity classes as Lua passes them in EntityPropertyID.EntityType.
    /// </summary>
    public enum EntityType
    {
        tEntity_Class_None = 0,
        tEntity_Class_Person = 1,
        tEntity_Class_Monster = 2,
        tEntity_Class_Pet = 3,
        tEntity_Class_Npc = 4,
        tEntity_Class_Tiny = 5,
    }
}
