/*
 * Fills a stat panel for one hero card: the quality label gets a localized name and colour, the
 * energy label gets the energy value, and a grid gets one pooled row per stat. SetDisplay reads
 * stats as triples of '#'-separated tokens. Each stat also has a '|'-separated growth segment,
 * whose '#'-separated increments are summed up to the current level. Rows live in
 * mPropertyItemList and are reused across calls, and PlayAnimation plays the change animation on
 * every pooled row.
 */
using System.Collections.Generic;
using UnityEngine;

public class PropertyListScript : MonoBehaviour {

	public UIGrid mGrid;
	public GameObject mPropertyPrefab;
	public UILabel mLabelQualityValue;
	public UILabel mLabelEnergyValue;

	/// <summary>
	/// Row pool indexed by stat position; it only grows until OnDestroy, and rows left over from a
	/// longer earlier call stay hidden.
	/// </summary>
	private List<PropertyItemScript> mPropertyItemList = new List<PropertyItemScript>();

	public void SetDisplay(string strPropertyInfo, string cumulativeDamage, int iLevel, int iQuality, int iEnergy, bool bIsUpProperty)
	{
		// Quality values outside the four cases leave the label's text and colour as they were;
		// each colour is an RGB byte triple divided by 255.
		switch ((WildRoleDetailScript.enTypeHeroCardQuality)iQuality)
		{
			case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Green:
				mLabelQualityValue.text = LMMonoSignleton<GameTool>.GetInstance().GetQualityName(WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Green);
				mLabelQualityValue.color = new Color(35.0f / 255, 210.0f / 255, 44.0f / 255);
				break;

			case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Blue:
				mLabelQualityValue.text = LMMonoSignleton<GameTool>.GetInstance().GetQualityName(WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Blue);
				mLabelQualityValue.color = new Color(19.0f / 255, 150.0f / 255, 251.0f / 255);
				break;

			case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Purple:
				mLabelQualityValue.text = LMMonoSignleton<GameTool>.GetInstance().GetQualityName(WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Purple);
				mLabelQualityValue.color = new Color(217.0f / 255, 46.0f / 255, 232.0f / 255);
				break;

			case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Orange:
				mLabelQualityValue.text = LMMonoSignleton<GameTool>.GetInstance().GetQualityName(WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Orange);
				mLabelQualityValue.color = new Color(243.0f / 255, 143.0f / 255, 25.0f / 255);
				break;
		}

		mLabelEnergyValue.text = iEnergy.ToString();

		string[] strArray = strPropertyInfo.Split('#');
		int index = 0;

		int index2 = 0;

		// Every pooled row is hidden first, so only rows rewritten below end up visible.
		for (int i = 0; i < mPropertyItemList.Count; i ++)
		{
			mPropertyItemList[i].gameObject.SetActive(false);
		}

		#region 显示属性界面
		string[] strDamageArray = null;
		strDamageArray = cumulativeDamage.Split('|');
		// Loops while at least three tokens remain, so a trailing partial triple is ignored;
		// int.Parse and float.Parse use the current culture, and a malformed token throws.
		while(index < strArray.Length - 2)
		{
			string strPropetyName = LMMonoSignleton<LocManager>.GetInstance().GetText(int.Parse(strArray[index++]));

			float showValue = float.Parse(strArray[index++]);
			// A stat with no growth segment is skipped, but its third token is still consumed so
			// the triple reading stays aligned for the next stat.
			if (index2 < strDamageArray.Length)
			{
				string[] damageArray = strDamageArray[index2].Split('#');
				// Adds the first iLevel-1 increments to the base: base 10 with segment "2#3#5" at
				// level 3 gives 10+2+3 = 15, while level 1 or below adds nothing.
				for(int j = 0; j < damageArray.Length; j ++)
				{
					if(j < iLevel - 1)
					{
						showValue += float.Parse(damageArray[j]);
					}
				}

				float NextPropertyValue = 0.0f;
				if(bIsUpProperty)
				{
					// The next increment is the entry at index iLevel-1, so with "2#3#5" at level 3
					// it is 5; at or past the last level it stays 0.
					if (iLevel >= 1 && iLevel - 1 < damageArray.Length)
					{
						NextPropertyValue = float.Parse(damageArray[iLevel - 1]);
					}
				}

				// The third token goes to the row as text, unparsed.
				string propertyValue = strArray[index++];

				GameObject objProperty = null;
				// Reuses the pooled row at this position or clones the prefab under the grid; a
				// clone lacking PropertyItemScript is not added to the pool.
				if (index2 < mPropertyItemList.Count)
				{
					objProperty = mPropertyItemList[index2].gameObject;
				}
				else
				{
					objProperty = NGUITools.AddChild(mGrid.gameObject, mPropertyPrefab);
					if (objProperty != null)
					{
						PropertyItemScript script = objProperty.GetComponent<PropertyItemScript>();
						if (script != null)
						{
							mPropertyItemList.Add(script);
						}
					}
				}

				if (objProperty != null)
				{
					PropertyItemScript propertyScript = objProperty.GetComponent<PropertyItemScript>();
					if (propertyScript != null)
					{
						if (index2 >= strDamageArray.Length)
						{
							index2 = strDamageArray.Length - 1;
						}

						// The "0.##" format keeps at most two decimals, so 15.0 shows as "15" and
						// 15.256 as "15.26".
						propertyScript.SetDisplay(strPropetyName, showValue.ToString("0.##"), propertyValue, NextPropertyValue.ToString());
						propertyScript.gameObject.SetActive(true);
					}
				}
			}
			else
			{
				index++;
			}
			index2++;
		}
		#endregion

		mGrid.enabled = true;
	}

	public void PlayAnimation()
	{
		for (int i = 0; i < mPropertyItemList.Count; i++)
		{
			mPropertyItemList[i].PlayPropertyChangeAnimation();
		}
	}

	private void OnDestroy()
	{
		mGrid = null;
		mPropertyPrefab = null;
		mLabelQualityValue = null;
		mLabelEnergyValue = null;
		mPropertyItemList.Clear();
		mPropertyItemList = null;
	}
}
