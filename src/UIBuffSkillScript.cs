/*
 * Shows the local player's collected buff skills in a row of UI slots and uses them on click. Each
 * frame, Update reads the buff array from the tank captured in Start. For each entry it looks up
 * the skill and its item to fill the icon, name and background, or shows the empty-slot label when
 * the skill lookup returns null. The two click handlers use the first and second array entries.
 */
using UnityEngine;
using FenbeNex;

public class UIBuffSkillScript : MonoBehaviour {
    public UISprite[] mSpriteItemBg;
    public UITextureInfo[] mTextureItemIcon;
    public UILabel[] mLabelName;
    public UILabel[] mLabelNoItem;

    /// <summary>
    /// Captured once in Start; if no local player exists then, Update and both click handlers do
    /// nothing for the lifetime of this object.
    /// </summary>
    TankActor mTankActor;
    TmpSkill[] mBuffSkills;
    void Start()
    {
        mTankActor = TankActorManager.GetLocalPlayer();
    }
    
    public void OnDestroy()
    {
        mTankActor = null;
        for (int i = 0; i < mSpriteItemBg.Length; i++)
        {
            mSpriteItemBg[i] = null;
        }
        mSpriteItemBg = null;
        for (int i = 0; i < mTextureItemIcon.Length; i++)
        {
            mTextureItemIcon[i] = null;
        }
        mTextureItemIcon = null;
        if (mBuffSkills != null)
        {
            for (int i = 0; i < mBuffSkills.Length; i++)
            {
                mBuffSkills[i] = null;
            }
        }
        mBuffSkills = null;
        for (int i = 0; i < mLabelName.Length; i++)
        {
            mLabelName[i] = null;
        }
        mLabelName = null;
        for (int i = 0; i < mLabelNoItem.Length; i++)
        {
            mLabelNoItem[i] = null;
        }
        mLabelNoItem = null;
    }

    // Update is called once per frame
    void Update()
    {
        if(mTankActor != null)
        {
            mBuffSkills = mTankActor.GetCollectBuffArray();
            // Entry i drives element i of all four UI arrays, so each array must be at least as
            // long as the buff array.
            for(int i = 0; i < mBuffSkills.Length; i++)
            {
                SkillItem item = LMMonoSignleton<SkillFactory>.GetInstance().GetSkillItem(mBuffSkills[i].iId);
                if(item!=null)
                {
                    ItemItem itemItem = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(item.mSkillItemID);
                    // When the item lookup fails, the icon keeps whatever it showed before, while
                    // the name is still updated.
                    if(itemItem!=null)
                    {
                        mTextureItemIcon[i].SetDisplay(itemItem.mUIArtID, true, null);
                        mTextureItemIcon[i].gameObject.SetActive(true);
                    }
                    mLabelName[i].text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mNameLocID);
                    mLabelNoItem[i].gameObject.SetActive(false);
                    mLabelName[i].gameObject.SetActive(true);
                    mSpriteItemBg[i].spriteName = "zd_di12";
                }
                else
                {
                    mTextureItemIcon[i].gameObject.SetActive(false);
                    mLabelName[i].gameObject.SetActive(false);
                    mSpriteItemBg[i].spriteName = "zd_di12";
                    mLabelNoItem[i].gameObject.SetActive(true);
                }
            }
        }
    }

    public void OnBuffItemClick1()
    {
        if (mTankActor != null)
        {
            // Passes the entry's own iIndex, not the slot number, to UseCollectBuff.
            mTankActor.UseCollectBuff(mBuffSkills[0].iIndex);
        }
    }

    public void OnBuffItemClick2()
    {
        if (mTankActor != null)
        {
            mTankActor.UseCollectBuff(mBuffSkills[1].iIndex);
        }
    }
}
