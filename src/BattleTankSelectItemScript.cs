/*
 * Fills one selectable tank entry. SetDisplay stores the tank id and click callback, shows the art
 * of the tank's current skin (found through the actor's TankSystem), and starts the entry
 * unhighlighted. OnClickE reports the stored id through the callback.
 */
using UnityEngine;

public class BattleTankSelectItemScript : MonoBehaviour
{
	public UITextureInfo mTank;
	public UISprite mHighLight;
	int mTankId;
    public DOnClick OnClickEvent;
	void OnDestroy()
	{
		mTank = null;
		mHighLight = null;
	}

    public void SetDisplay(int tankId, DOnClick f)
    {
		// The id and callback are stored before the lookups, so a click still reports this tank
		// even when the actor or tank system is missing and the method returns early.
		mTankId = tankId;
        OnClickEvent = f;

		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if(actor == null)
		{
			return;
		}
		TankSystem system = actor.GetSubSystem<TankSystem>();
		if(system == null)
		{
			return;
		}
		TankItemInfo info = system.GetTankItemInfo(tankId);
		if(info != null)
		{
			FenbeNex.TankSkinItem tankSkin = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(info.iCurSkin);
			if(tankSkin != null)
			{
                mTank.SetDisplay(tankSkin.mUIArtName,true);
			}
		}
		if (mHighLight != null)
		{
			mHighLight.gameObject.SetActive(false);
		}
    }

	public void SetHighlight(bool b)
	{
		mHighLight.gameObject.SetActive(b);
	}

	public void OnClickE()
	{
		OnClickEvent(mTankId);
	}

    public delegate void DOnClick(int id);
}
