namespace GSProto
{
    /// <summary>
    /// Third game type of a plain room (createRoom.iGameThirdType).
    /// </summary>
    public enum RoomGameMode
    {
        enRoomGameMode_Common = 0
    }
}
