/*
 * Shows one reward as an icon, a quality frame and an "x" count, looking up the artwork in a table
 * chosen by award type. Props and items share one lookup, while tanks, runes, skins and shells
 * each use their own. Tanks also show or hide a small attribute icon depending on their NPC type.
 * An unknown type only logs an error and leaves the view as it was.
 */
using UnityEngine;
using GSProto;


public class WildRewardItem : MonoBehaviour 
{
	//品质背景框
	public UITextureInfo mQuilityBg;

    public UITextureInfo mItem;
	//数量
	public UILabel mLabelNum;

	public void SetDisplay(AwardUnit data)
	{
		if (data != null) 
		{
			switch (data.iType)
             {
			// Props and items share the item table; the award type is passed along with the ID so
			// the lookup can tell them apart.
			case (int)enAwardType.enAwardType_Prop:
			case (int)enAwardType.enAwardType_Item:
			{
				FenbeNex.ItemItem item = LMMonoSignleton<ItemFactory>.GetInstance().GetItem((int)data.iId, (enAwardType)data.iType, 0);
                    if (item != null)
                    {
                        mItem.SetDisplay(item.mUIArtID, true);
                        mItem.SetSize(Vector2.zero);
                        // Item icons are shown at 80% scale; the other types leave the scale as
                        // set elsewhere.
                        mItem.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                        // The quality frame comes from the item's quality, using the tank card tag
                        // just as the tank case does.
                        mQuilityBg.SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon((WildRoleDetailScript.enTypeHeroCardQuality)item.mQuility, CardTag_Type.CardTag_Type_Tank), true);
						mLabelNum.text                         = "x" + data.iVal;
                    }  
                }
				break;
			case (int)enAwardType.enAwardType_Tank:
			{
				FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem((int)data.iId);
					if (tankItem != null)
					{
						mItem.SetDisplay (tankItem.mUIArtName, true);
                        mQuilityBg.SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon((WildRoleDetailScript.enTypeHeroCardQuality)tankItem.mQuilty, CardTag_Type.CardTag_Type_Tank), true);

                        // The Attribute child under the quality frame holds the small type icon.
                        GameObject attributeObj = mQuilityBg.transform.Find("Attribute").gameObject;
                        // NPC type 0 shows the attribute badge with the tank's small type sprite;
                        // any other NPC type hides it.
                        if (tankItem.mNPCType == 0)
                        {
                            if (attributeObj != null)
                            {
                                 attributeObj.SetActive(true);
                                UISprite spriteTmp = attributeObj.transform.Find("AttributeIcon").GetComponent<UISprite>();
                                string spriteName  = LMMonoSignleton<TankFactory>.GetInstance().GetADTypeSmallSpriteName(tankItem.mID);
                                spriteTmp.spriteName = spriteName;
                            }
                        }
                        else
                        {
                            if (attributeObj != null)
                            {
                                attributeObj.SetActive(false);
                            }
                        }

						mLabelNum.text                         = "x" + data.iVal;
					} 
                }
				break;
			case (int)enAwardType.enAwardType_Rune:
			{
				// Runes, skins and shells set only the icon and count, so the quality frame keeps
				// whatever image it had before.
				FenbeNex.RuneItem runeItem = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID((int)data.iId);
					if (runeItem != null)
					{
						mItem.SetDisplay (runeItem.mArtID, true);
						mLabelNum.text                         = "x" + data.iVal;
					} 
                }
				break;
			case (int)enAwardType.enAwardType_Skin:
			{
				FenbeNex.TankSkinItem skinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID((int)data.iId);
					if (skinItem != null)
					{
						mItem.SetDisplay (skinItem.mUIArtName, true);
						mLabelNum.text                         = "x" + data.iVal;
					} 
                }
				break;
			case (int)enAwardType.enAwardType_Shell:
			{
				FenbeNex.TankShellItem shellItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankShellItemByID((int)data.iId);
					if (shellItem != null)
					{
						mItem.SetDisplay (shellItem.mUIArtName, true);
						mLabelNum.text                         = "x" + data.iVal;
					} 
                }
				break;
			default:
				Debug.LogError("未知类型");
				break;
			}			
		}
	}

	void OnDestroy()
	{
		mQuilityBg = null;
		mItem      = null;
		mLabelNum  = null;
    }
}
