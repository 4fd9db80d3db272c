/*
 * Container for a battle result: the outcome type plus one row list per team.
 */
using UnityEngine;
using System.Collections.Generic;

public class WildBattleResultData
{
    public enTypeWildBattleResult enType;
    public List<WildBattleResultItemData> mMyTeamData = new List<WildBattleResultItemData>();
    public List<WildBattleResultItemData> mEnemyTeamData = new List<WildBattleResultItemData>();

}
