namespace GSProto
{
    /// <summary>
    /// Kind of a scene block; the value is the row id in the scene element table (2 is the brick).
    /// </summary>
    public enum enSceneItemType
    {
        enSceneItem_Ground = 1,
        enSceneItem_Brick = 2,
        enSceneItem_Blocking = 3,
        enSceneItem_Grass = 4,
        enSceneItem_RiverBrick = 5,
        enSceneItem_Fortress = 6
    }
}
