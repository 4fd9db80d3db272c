/*
 * Shows up to two award entries parsed from a '#'-separated string of type, id and count triples.
 * A null string or one with fewer than three fields shows only the first slot with count "0". Six
 * or more fields also fill the second slot.
 */
using GSProto;
using FenbeNex;
using UnityEngine;

public class ChampionAwardScript : MonoBehaviour
{
	public UISprite mArt0;
	public UILabel mCount0;

	public UISprite mArt1;
	public UILabel mCount1;

	void OnDestroy()
	{
		mArt0 = null;
		mCount0 = null;
		mArt1 = null;
		mCount1 = null;
	}

	public void SetDisplay(string awardStr)
	{
		mArt0.gameObject.SetActive(false);
		mArt1.gameObject.SetActive(false);

		if (null == awardStr)
		{
			mArt0.gameObject.SetActive(true);
			mCount0.text = "0";
			return;
		}

		string[] split = awardStr.Split('#');
		if (split.Length < 3)
		{
			mArt0.gameObject.SetActive(true);
			mCount0.text = "0";
			return;
		}

		mArt0.gameObject.SetActive(true);

		// Field 0 is the award type and field 1 the item id. For example, "1#100#5" looks up item
		// 100 of type 1 and shows count "5".
		ItemItem item = LMMonoSignleton<ItemFactory>.GetInstance().GetItem( int.Parse(split[1]), (enAwardType)int.Parse(split[0]), 0);

		mArt0.spriteName = item.mSmallArtID;
		mCount0.text = split[2];

		if (split.Length < 6)
		{
			return;
		}

		mArt1.gameObject.SetActive(true);
		item = LMMonoSignleton<ItemFactory>.GetInstance().GetItem( int.Parse(split[4]), (enAwardType)int.Parse(split[3]), 0);

		mArt1.spriteName = item.mSmallArtID;
		mCount1.text = split[5];
	}
}
