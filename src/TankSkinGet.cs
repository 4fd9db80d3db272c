using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One part of a tank model that changes with the skin: mSkinMaterials holds a material for each
/// skin of the tank, in the order of the tank's skin list.
/// </summary>
public class TankSkinGet : MonoBehaviour
{
    public Renderer mRenderer;
    public Material[] mSkinMaterials;

    public void SetSkinMaterial(int iTankID, int iSkinID)
    {
        List<FenbeNex.TankSkinItem> skinList = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinListByTankID(iTankID);
        if (skinList == null || mRenderer == null || mSkinMaterials == null)
        {
            return;
        }
        for (int i = 0; i < skinList.Count && i < mSkinMaterials.Length; i++)
        {
            if (skinList[i].mID == iSkinID)
            {
                mRenderer.material = mSkinMaterials[i];
                return;
            }
        }
    }
}
