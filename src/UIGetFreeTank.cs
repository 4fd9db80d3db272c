/*
 * Shows the given tank's UI art; a box click hides this window and opens the buy-tank window for
 * that tank in get-skin view with the send-tank source.
 */
using UnityEngine;
using FenbeNex;

public class UIGetFreeTank : MonoBehaviour {
	public UITextureInfo mTankTexture;
	int mTankID;

	void OnDestroy()
	{
		mTankTexture = null;
	}

	public void Open(int iTankId)
	{
		mTankID = iTankId;
		SetDisplay (iTankId);
	}

	public void SetDisplay(int iTankId)
	{
		TankItem tankItem = TankFactory.GetInstance().GetTankItem(iTankId);
		if (tankItem != null) {
			mTankTexture.SetDisplay (tankItem.mUIArtName, true, null);
		}
	}

	public void OnBoxClick()
	{
		UIGetFreeTankSgl.Hidden();
		UIBuyTankSgl.GetInstance().Open(mTankID,enSrcShop.enSrcShop_SendTank,true,null);
	}
}
