namespace calrivio
{
    /// <summary>
    /// Keys of an entity view's properties, handed to Lua as calrivio.EntityPropertyID. A key named
    /// like a field of EntityViewProperty reads and writes that field; other keys are kept by value.
    /// </summary>
    public enum EntityPropertyID
    {
        EntityType = 1,
        EntitySubType = 2,
        EntityJobType = 3,
        TeamID = 4,
        ClanID = 5,
        LogicMaster = 6,
        ExhibitMaster = 7,
        LogicPet = 8,
        EntityHitedFlag = 9,
        HitedSlashColor = 10,
        HitedSlashCurveName = 11,
        DontCullExhibit = 12,
        LODSwitchEnabled = 13,
        UsingSkillMoveAnim = 14,
        ResidualExhibitContextId = 15,
        MoveSpeed = 16,
        Name = 17,
        Level = 18,
    }
}
