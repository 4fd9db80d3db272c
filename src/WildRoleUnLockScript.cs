/*
 * Plays the unlock reveal for tank cards, either for one given tank or by taking entries one per
 * call from the shared static UnLockTankList queue. Each reveal plays the OpenWindow animation and
 * the particles, fills the card from TankFactory data, and hides the card background for 1.5
 * seconds. Until CardShow runs, bIsClick stays false and AutoQueue ignores calls. When the queue
 * is empty, or in single mode after the card is shown, AutoQueue raises the close event and hides
 * the hosting singleton.
 */
using UnityEngine;
using System.Collections.Generic;

public class WildRoleUnLockScript : MonoBehaviour
{
    /// <summary>
    /// Static, so it outlives each panel; it holds tank IDs waiting to be revealed and is used
    /// front-first.
    /// </summary>
    public static List<int> UnLockTankList = new List<int>();

    public UITextureInfo mTextureTank;
    public UITextureInfo mTextureBg;
    public UILabel mLabelTankName;
    public Animator mRoot;
    public ParticleSystem[] mParticles;
    public UILabel mLabelDes;
    private bool mIsAutoQueue;
    private int mCurrentTankID;

    /// <summary>
    /// Starts true so the first AutoQueue call goes ahead. It is false from the start of a reveal
    /// until CardShow runs 1.5 seconds later.
    /// </summary>
    private bool bIsClick = true;

    public void Open(bool bIsAutoQueue, int iTankID)
    {
        mIsAutoQueue = bIsAutoQueue;
        if (mIsAutoQueue)
        {
            AutoQueue();
        }
        else
        {
            // A single tank is shown only if it is queued, and it stays queued until a later
            // AutoQueue call removes it.
            if (UnLockTankList.Contains(iTankID))
            {
                mRoot.Play("OpenWindow");

                // CancelInvoke drops any pending CardShow from an earlier reveal, so the
                // 1.5-second timer starts over.
                CancelInvoke();

                bIsClick = false;
                mTextureBg.gameObject.SetActive(false);
                Invoke("CardShow", 1.5f);

                for (int i = 0; i < mParticles.Length; i++)
                {
                    mParticles[i].Play();
                }

                SetDisPlay(iTankID);
            }
            else
            {
                OnCloseClick();
            }
        }
    }

    /// <summary>
    /// While bIsClick is false this does nothing, so taps during a reveal are ignored.
    /// </summary>
    public void AutoQueue()
    {
        if (bIsClick)
        {
            if (mIsAutoQueue)
            {
                if (UnLockTankList.Count > 0)
                {
                    int iTankID = UnLockTankList[0];

                    CancelInvoke();
                    mTextureBg.gameObject.SetActive(false);
                    bIsClick = false;
                    Invoke("CardShow", 1.5f);

                    mRoot.Play("OpenWindow");

                    for (int i = 0; i < mParticles.Length; i++)
                    {
                        mParticles[i].Play();
                    }

                    SetDisPlay(iTankID);

                    // The entry is removed only after it is displayed. With a queue of [7, 9], the
                    // first call shows 7 and leaves [9], the next shows 9, and a third call closes
                    // the panel.
                    UnLockTankList.RemoveAt(0);
                }
                else
                {
                    OnCloseClick();
                }
            }
            else
            {
                // In single mode the shown tank is dequeued only now, when the panel closes.
                UnLockTankList.Remove(mCurrentTankID);
                OnCloseClick();
            }
        }
    }
    
    public void SetDisPlay(int iTankID)
    {
        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_GET_TANK, null);
        mCurrentTankID = iTankID;
        FenbeNex.TankItem item = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iTankID);

        if (item != null)
        {
            mTextureTank.SetDisplay(item.mUIArtName, true, null);
            // The background sprite name is the quality icon name with "2" appended.
            mTextureBg.SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon((WildRoleDetailScript.enTypeHeroCardQuality)item.mQuilty, CardTag_Type.CardTag_Type_Tank) + "2", false, null);
            mLabelTankName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mNameLocID);

            FenbeNex.TankSkinItem curTankSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(item.mTankDefaultSkinID);
            if (curTankSkinItem != null)
            {
                mLabelDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(curTankSkinItem.mDesLocID);
            }

            GameObject attributeRoot = mTextureBg.transform.Find("Attribute").gameObject;
            //显示ad类型
            //只有玩家才需要显示
            if (item.mNPCType == 0)
            {
                if (attributeRoot != null)
                {
                    attributeRoot.SetActive(true);

                    UISprite sprite = attributeRoot.transform.Find("AttributeIcon").GetComponent<UISprite>();
                    // The sprite name is looked up by tank ID, not read from the item.
                    string spriteName = LMMonoSignleton<TankFactory>.GetInstance().GetADTypeSmallSpriteName(iTankID);
                    sprite.spriteName = spriteName;
                }
            }
            else
            {
                if (attributeRoot != null)
                {
                    attributeRoot.SetActive(false);
                }
            }
        }
    }

    public void OnCloseClick()
    {
        // The close event is raised before the hosting singleton is destroyed.
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_HEROCHIP_UI_CLOSE, null);
        WildRoleUnLockSgl.Hidden();
    }

    /// <summary>
    /// Tells callers whether a tank is still waiting in the queue.
    /// </summary>
    public static bool CheckQueue(int iTankID)
    {
        bool isExit = UnLockTankList.Contains(iTankID);

        return isExit;
    }

    private void CardShow()
    {
        // Re-enables AutoQueue and reveals the background once the opening delay has passed.
        bIsClick = true;
        mTextureBg.gameObject.SetActive(true);
    }

    void OnDestroy()
    {
        mTextureTank = null;
        mLabelTankName = null;
        mRoot = null;
        for (int i = 0; i < mParticles.Length; i++)
        {
            mParticles[i] = null;
        }
        mParticles = null;

        mTextureBg = null;
        mLabelDes = null;
    }
}
