/*
 * Shows one mode entry on the map-choice panel as open or locked. SetDisplay takes a state and a
 * mode id. In the normal state it restores full colour and hides the lock. In any other state it
 * greys the background, shows the lock and fills the label with the unlock requirement.
 */
using UnityEngine;
using FenbeNex;
 

/// <summary>
/// 自定义地图选择单元
/// </summary>
public class TankChooseModeItem : MonoBehaviour
{
    
    public UILabel mLabelSuo;
    public UISprite mSpriteBg;
    public GameObject mSuoObj;
	public TypeModeState bIsOpen=TypeModeState.TypeModeState_LevelLimit;//tank
    void Start()
    {

    }

    void Update()
    {
    }

	public void SetDisplay(TypeModeState bIsOpen,int mModeID){
        if (bIsOpen == TypeModeState.TypeModeState_Normal)
        {
            mSpriteBg.color = new Color(1, 1, 1);
            mLabelSuo.gameObject.SetActive(false);
            mSuoObj.gameObject.SetActive(false);
        }
        else
        {
            mSpriteBg.color = new Color(0.55f, 0.55f, 0.55f);
            mLabelSuo.gameObject.SetActive(true);
            mSuoObj.gameObject.SetActive(true);

            if(bIsOpen == TypeModeState.TypeModeState_LevelLimit)
            {
                // The entry is found by position, so mode ids count from 1: id 3 reads index 2.
                mLabelSuo.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MODE_UNLOCK_DESC), LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryItemList()[mModeID-1].mOpenLevel);
            }
            if (bIsOpen == TypeModeState.TypeModeState_TankLimit)
            {
                // Here the entry is found by id, and the label shows the number of tanks it needs.
                mLabelSuo.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD21), LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryByID(mModeID).mOpenNum);
            }
        }
    }

    void OnDestroy()
    {
        mLabelSuo = null;
        mSpriteBg = null;
        mSuoObj = null;
    }
}
