/// <summary>
/// NPC type of a scene entity tank (TankActor.NPCType); numbers shared with TankActorManager.enNPCType.
/// </summary>
public enum enSceneEntityType
{
	enSceneEntityType_RobustyBox = 11
}
