/*
 * Holds the settings for one commander card: item id, maximum count, type and a cooldown flag,
 * each written by its own setter. Awake looks up the commander subsystem from the current actor
 * and leaves it null when there is no actor.
 */
using UnityEngine;
using FenbeNex;

/// <summary>
/// 指挥官卡片数据
/// </summary>
public class CommanderItem : MonoBehaviour
{
    private int m_ItemID;
    private int m_MaxNum;
    private int m_CurNum;
    private bool m_bUseUp;
    private bool m_bCDTime;
    private CommanderSystem commanderSys;
    /// <summary>
    /// Stays Type_Null until SetType is called.
    /// </summary>
    private Type_CommanderItem m_Type = Type_CommanderItem.Type_Null;

    void Awake()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            commanderSys = actor.GetSubSystem<CommanderSystem>();
        }
    }

    void OnDestroy()
    {
    }

    void Update()
    {
    }

    public void SetMaxNum(int maxNum)
    {
        m_MaxNum = maxNum;
    }

    public void SetType(Type_CommanderItem type)
    {
        m_Type = type;
    }

    public void SetItemId(int id)
    {
        m_ItemID = id;
    }

    public void SetCDTime(bool isCDTime)
    {
        m_bCDTime = isCDTime;
    }
}
