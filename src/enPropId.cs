/// <summary>
/// Prop ids in award and cost strings (award type enAwardType_Prop). KeKeDou, CostIron and CostSource
/// are other names of Bean, Oil and Steel.
/// </summary>
public enum enPropId
{
	enPropId_Gold = 1,
	enPropId_Diamond,
	enPropId_Bean,
	enPropId_Steel,
	enPropId_Oil,
	enPropId_TankTicket,
	enPropId_BuilderCount,
	enPropId_FightTeamContri,
	enPropId_FightTeamCoin,
	enPropId_MergeGodEquip,
	enPropId_KeKeDou = enPropId_Bean,
	enPropId_CostIron = enPropId_Oil,
	enPropId_CostSource = enPropId_Steel
}
