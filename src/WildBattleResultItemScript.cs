/*
 * Builds one player card on the battle result screen from a WildBattleResultItemData row: a posed
 * 3D tank, name, MVP mark, portrait, country flag, and kill, death and buff counts. SetDisplay
 * instantiates the skin's model under m3dRoleRoot, applies the skin material, strips gameplay
 * components and hides some effect children. It then moves the model into the ResultUI layer and
 * plays a win or lose animation chosen from the outcome and bIsMyTeam. The flag and stats come
 * from the live TankActor found by the row's UUID.
 */
using UnityEngine;
using System.Text;

public class WildBattleResultItemScript : MonoBehaviour {

    public GameObject m3dRoleRoot;
    public UITextureInfo mHeadPortrait;
    public GameObject mMVPObj;
    public UILabel mPlayerName;
    public UITextureInfo[] mTextureInfos;
    public UILabel[] mLabelInfos;
	public UITextureInfo mTextureIcon;

    /// <summary>
    /// Set by the caller or in the inspector; it decides which side plays win and which plays lose.
    /// </summary>
    public bool bIsMyTeam;



    /// <summary>
    /// Reused to build the flag texture name, recreated if it is ever null.
    /// </summary>
    private StringBuilder fpsStringBuilder = new StringBuilder();
    private string strCountry = string.Empty;

    public WildBattleResultItemScript()
	{
		
	}

    public void SetDisplay(WildBattleResultItemData data,enTypeWildBattleResult enType)
    {
        // If the skin id is unknown, nothing is updated at all, so the name, MVP mark and stats
        // keep whatever they showed before.
        FenbeNex.TankSkinItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(data.iSkinID);

        if (tankItem != null)
        {
            GameObject assetObj = AssetBundleMgr.GetAssetObject(enResType.enResType_Tank, tankItem.m3DDisplay) as GameObject;
            if (assetObj != null && m3dRoleRoot != null)
            {
                // NGUITools.AddChild instantiates the prefab under m3dRoleRoot, so each call adds
                // a new model under that root.
                GameObject objTank = NGUITools.AddChild(m3dRoleRoot, assetObj);

                // Removes the controller, the skill curve effect and, after the skin loop, the
                // TankActor from the copy. Destroy takes effect at the end of the frame.
                Destroy(objTank.GetComponent<CustomCharacterController>());
                Destroy(objTank.GetComponent<SkillCurveEffect>());
                TankActor tankActor = objTank.GetComponentInChildren<TankActor>();
                if (tankActor != null)
                {
                    // Each skin part gets the material for this tank and skin id before the
                    // TankActor that holds the parts is destroyed.
                    for (int i = 0; i < tankActor.mTankSkins.Length; i++)
                    {
                        tankActor.mTankSkins[i].SetSkinMaterial(tankItem.mTankID, tankItem.mID);
                    }
                    Destroy(objTank.GetComponent<TankActor>());
                    
                }

                //取消显示光圈
                if (objTank.transform.Find("quan")!=null)
                {
                    // Children named quan, tuowei and CameraMove are hidden when present; a
                    // missing child is skipped.
                    objTank.transform.Find("quan").gameObject.SetActive(false);
                }

                if (objTank.transform.Find("tuowei") != null)
                {
                    objTank.transform.Find("tuowei").gameObject.SetActive(false);
                }

                if (objTank.transform.Find("CameraMove"))
                {
                    objTank.transform.Find("CameraMove").gameObject.SetActive(false);
                }

                // The model is turned -90 degrees about y, then placed at the root's origin at the
                // end.
                objTank.transform.Rotate(new Vector3(0, -90, 0));
                if (objTank.transform.Find("Tank_Body"))
                {
                    Transform[] arrTs = objTank.transform.Find("Tank_Body").gameObject.GetComponentsInChildren<Transform>();
                    foreach (Transform tf in arrTs)
                    {
                        // Every object under Tank_Body, Tank_Body included, is moved into the
                        // layer named ResultUI.
                        tf.gameObject.layer = LayerMask.NameToLayer("ResultUI");
                    }


                    Animator mHeroAnimator = objTank.transform.Find("Tank_Body").gameObject.GetComponentInChildren<Animator>();
                    if (mHeroAnimator != null)
                    {
                        mHeroAnimator.enabled = true;
                        // On a win, my team plays win and the other side plays lose. On a draw,
                        // both play win. On any other outcome, my team plays lose and the other
                        // side plays win. Each state starts from time 0 on layer 0.
                        if (enType == enTypeWildBattleResult.enTypeWildBattleResult_Win)
                        {
                            if (bIsMyTeam)
                            {
                                mHeroAnimator.Play("win", 0, 0f);
                            }
                            else
                            {
                                mHeroAnimator.Play("lose", 0, 0f);
                            }
                        }
                        else if (enType == enTypeWildBattleResult.enTypeWildBattleResult_Draw)
                        {
                            mHeroAnimator.Play("win", 0, 0f);
                        }
                        else
                        {
                            if (bIsMyTeam)
                            {
                                mHeroAnimator.Play("lose", 0, 0f);
                            }
                            else
                            {
                                mHeroAnimator.Play("win", 0, 0f);
                            }
                        }
                    }
                }

                if (objTank.transform.Find("Tank_Car"))
                {
                    Transform[] arrTs = objTank.transform.Find("Tank_Car").gameObject.GetComponentsInChildren<Transform>();
                    foreach (Transform tf in arrTs)
                    {
                        tf.gameObject.layer = LayerMask.NameToLayer("ResultUI");
                    }

                    // Unlike Tank_Body, only an Animator on Tank_Car itself is used, not one in
                    // its children; the same win/lose table applies.
                    Animator mHeroAnimator = objTank.transform.Find("Tank_Car").gameObject.GetComponent<Animator>();
                    if (mHeroAnimator != null)
                    {
                        mHeroAnimator.enabled = true;
                        if (enType == enTypeWildBattleResult.enTypeWildBattleResult_Win)
                        {
                            if (bIsMyTeam)
                            {
                                mHeroAnimator.Play("win", 0, 0f);
                            }
                            else
                            {
                                mHeroAnimator.Play("lose", 0, 0f);
                            }
                        }
                        else if (enType == enTypeWildBattleResult.enTypeWildBattleResult_Draw)
                        {
                            mHeroAnimator.Play("win", 0, 0f);
                        }
                        else
                        {
                            if (bIsMyTeam)
                            {
                                mHeroAnimator.Play("lose", 0, 0f);
                            }
                            else
                            {
                                mHeroAnimator.Play("win", 0, 0f);
                            }
                        }
                    }
                }

                objTank.transform.localPosition = Vector3.zero;
            }

            mPlayerName.text = data.mPlayerName;
            mMVPObj.SetActive(data.bIsMvp);

            // mHeadPortrait is re-fetched from a child named HeadPortrait when one exists,
            // replacing the inspector value.
            if (transform.Find("HeadPortrait") != null)
            {
                mHeadPortrait = transform.Find("HeadPortrait").GetComponent<UITextureInfo>();
                mHeadPortrait.SetDisplay(tankItem.mUIArtName, true);
            }

            // The flag and stats need the live actor found by UUID; without it they keep their
            // previous content.
            TankActor mActor = TankActorManager.GetPlayer(data.strUUID);
            if (mActor != null)
            {
                strCountry = mActor.GetCountry();
                if (strCountry != null && strCountry.Length > 0)
                {

                    if (null == fpsStringBuilder)
                    {
                        fpsStringBuilder = new StringBuilder();
                    }
                    // Clears the builder, then forms flag_ plus the country string; for example,
                    // XX gives flag_XX.
                    fpsStringBuilder.Remove(0, fpsStringBuilder.Length);
                    fpsStringBuilder.Append("flag_");
                    fpsStringBuilder.Append(strCountry);

                    if (mTextureIcon != null)
                    {
                        mTextureIcon.SetDisplay(fpsStringBuilder.ToString(), false);
                        mTextureIcon.gameObject.SetActive(true);
                    }
                }
                // Slots 0, 1 and 2 hold kills, deaths and the result buff's iOverlap, so
                // mLabelInfos needs at least three entries. Slot 2 is left unchanged when there is
                // no result buff.
                mLabelInfos[0].text = data.iKill.ToString();
                mLabelInfos[1].text = data.iDeath.ToString();
                GSProto.BuffInfo backBuff = mActor.GetResultShowBuff();
                if (backBuff != null)
                {
                    mLabelInfos[2].text = backBuff.iOverlap.ToString();
                }
            }
            
        }


    }

    void OnDestroy()
    {
        
        m3dRoleRoot = null;
        mMVPObj = null;
        mPlayerName = null;
        for (int i = 0; i < mTextureInfos.Length; i++)
        {
            mTextureInfos[i] = null;
        }
        mTextureInfos = null;
        for (int i = 0; i < mLabelInfos.Length; i++)
        {
            mLabelInfos[i] = null;
        }
        mLabelInfos = null;
        mHeadPortrait = null;

    }
}

/// <summary>
/// Row data for one player, filled by the caller; SetDisplay reads iSkinID, mPlayerName, bIsMvp,
/// strUUID, iKill and iDeath.
/// </summary>
public class WildBattleResultItemData
{
    public string mHeroName = string.Empty;
    public int iSkinID;
    public string mPlayerName = string.Empty;
    public bool bIsMvp;
    public bool bIsPlayer;
    public string strUUID = string.Empty;
    public int iKill;
    public int iDeath;
}
