/*
 * One floating battle message. SetDisplay picks localized text by message type, then restarts the
 * label's position and alpha tweens. GetH reports the label height used for stacking, and
 * TweenAlphaFinish removes the item.
 */
using UnityEngine;

public class UIBuffEffectDesItemScript : MonoBehaviour
{
    public UILabel mLabelDes;

    public BuffEffectDesData mData = null;

    void OnDestroy()
    {
        mLabelDes = null;
    }

    public void SetDisplay(BuffEffectDesData data)
    {
        this.mData = data;
        switch (data.mType)
        {
            case BuffEffectDes.Buff:
                {
                    // Buff text is looked up through the buff's mEffectShowLoID; the other types
                    // use fixed language keys or, for LevelUp, iUpLevelDesID.
                    FenbeNex.BuffItem buffItem = LMMonoSignleton<BuffFactory>.GetInstance().GetBuffItem(this.mData.id);
                    this.mLabelDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(buffItem.mEffectShowLoID);
                }
                break;
            case BuffEffectDes.NoBullet:
                {
                    this.mLabelDes.text = "" + LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BUFFDES_NOBULLETSHOW);
                }
                break;
            case BuffEffectDes.LevelUp:
                {
                    this.mLabelDes.text = "" + LMMonoSignleton<LocManager>.GetInstance().GetText(data.iUpLevelDesID);
                }
                break;
            case BuffEffectDes.NoItem:
                {
                    this.mLabelDes.text = "" + LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NOT_ENOUGH_SKILLITEM);
                }
                break;
            default:
                {
                    // An unknown type returns before the tweens, so the item keeps its prefab text
                    // and does not animate.
                    Debug.Log("未知类型");
                    return;
                }
        }

        // Both tweens are reset first so they replay from the start; the label must carry both a
        // TweenPosition and a TweenAlpha.
        TweenPosition tween = mLabelDes.GetComponent<TweenPosition>();
        tween.ResetToBeginning();
        tween.PlayForward();

        TweenAlpha alpha = mLabelDes.GetComponent<TweenAlpha>();
        alpha.ResetToBeginning();
        alpha.PlayForward();
    }

    public int GetH()
    {
        // Returns 0 once the label reference is gone, such as after OnDestroy.
        if (mLabelDes != null)
        {
            return mLabelDes.height;
        }
        else
        {
            return 0;
        }
    }

    public void TweenAlphaFinish() {
        // Destroys the whole item; UIBuffEffectDesScript.clearDataList then drops the destroyed
        // entry from its list.
        Destroy(gameObject.transform.gameObject);
    }
}
