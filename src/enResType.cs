/// <summary>
/// Fifteen resource kinds numbered 0 (Texture) to 14 (Base2) in declaration order, so inserting a
/// member shifts every later value.
/// </summary>
public enum enResType
{
	enResType_Texture,
	enResType_Effect,
	enResType_Tank,
	enResType_SkillBytes,
	enResType_Export,
	enResType_Sound,
	enResType_UITexture,
	enResType_SceneEntity,
	enResType_Level,
	enResType_UITank,
	enResType_Map,
	enResType_Block,
	enResType_Terrain,
	enResType_Base,
	enResType_Base2
}
