namespace GSProto
{
    /// <summary>
    /// NPC type of a map element (TankActor.NPCType); numbers shared with TankActorManager.enNPCType.
    /// </summary>
    public enum MapElementType
    {
        enMapElementType_TankSelf = 0,
        enMapElementType_Tower = 3,
        enMapElementType_MonsterMonster = 7,
        enMapElementType_MonsterSoul = 8
    }
}
