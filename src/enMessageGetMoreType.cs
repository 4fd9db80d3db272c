/// <summary>
/// Resource kinds numbered 0 to 5; enType_None aliases enType_Null, so both are zero.
/// </summary>
public enum enMessageGetMoreType
{
	enType_Null,
	enType_Piece,
	enType_SkillPiece,
	enType_Chest,
	enType_Gold,
	enType_Diamond,
	enType_None = enType_Null
}

