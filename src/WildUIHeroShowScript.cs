/*
 * Applies one tank ID and skin ID to every TankSkinGet in mTankSkins, so all preview models show
 * the same skin. OnDestroy clears the array references.
 */
using UnityEngine;

public class WildUIHeroShowScript : MonoBehaviour
{
    /// <summary>
    /// 展示的坦克列表
    /// </summary>
    public TankSkinGet[] mTankSkins;

    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="iTankID">坦克ID</param>
    /// <param name="iSkinID">皮肤ID</param>
    public void SetDisplay(int iTankID,int iSkinID)
    {
        for (int i = 0; i < mTankSkins.Length; i++)
        {
            mTankSkins[i].SetSkinMaterial(iTankID, iSkinID);
        }
    }

    void OnDestroy()
    {
        for (int i = 0; i < mTankSkins.Length; i++)
        {
            mTankSkins[i] = null;
        }
        mTankSkins = null;
    }
}
