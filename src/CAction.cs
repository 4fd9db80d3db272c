/*
 * Defines the base type for actions loaded from XML. CActionSaveBase holds a tank id and an action
 * list. The XmlInclude attributes let XmlSerializer create the listed subclasses inside that list,
 * and each base method does nothing.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;

public class CActionSaveBase
{
    public int mTankID = 0;
    public List<CAction> mActionList = new List<CAction>();
}

[XmlInclude(typeof(CActionPlayCurve))]
[XmlInclude(typeof(CActionPlayEffect))]
[XmlInclude(typeof(CActionPlayMissile))]
[XmlInclude(typeof(CActionPlaneBombing))]
[XmlInclude(typeof(CActionCurveMove))]
public class CAction
{
    /// <summary>
    /// XmlIgnore keeps this flag out of the XML, so every loaded action starts with it false.
    /// </summary>
    [XmlIgnore]
    public bool mIsFinish = false;

    public CAction()
    {

    }

    public virtual void Release()
    {
    }

    public virtual bool DoAction(CActionData data)
    {
        return false;
    }

    public virtual string GetActionDes()
    {
        return null;
    }

    public virtual System.Collections.IEnumerator WaitFinish()
    {
        yield break;
    }
    public virtual enActionType GetActionType()
    {
        return enActionType.enActionType_Default;
    }
}
