/*
 * Shows textures on the UITexture that sits on the same object. The textures are fetched by name
 * from AssetBundleMgr, either as a single texture or as an RGB texture paired with an alpha
 * texture. GetPath maps a texture type to a folder under the base path. SetSize either forces an
 * explicit pixel size or lets the widget size itself to its texture. SetDisplay and SetSize both
 * look up the component first when mTexture is unassigned, so either can be called first.
 */
using UnityEngine;

public class UITextureInfo : MonoBehaviour {
    /// <summary>
    /// 图片组件
    /// </summary>
    public UITexture mTexture;

	/// <summary>
    /// 图标资源加载目录
    /// </summary>
    private string mLocalPath = "Texture/";

    #region 事件
    void OnDestroy() {
        mTexture = null;
    }
    #endregion

    #region 操作
    /// <summary>
    /// 获取资源路径
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public string GetPath(enTextureType type) {
        // ITEM and TANK get their own subfolders, and every other type gets the bare base path;
        // for example, TANK gives "Texture/Tank/".
        switch (type) {
            case enTextureType.ITEM:// 装备
                return mLocalPath + "Equip/";
            case enTextureType.TANK:// 坦克
                return mLocalPath + "Tank/";
            default:
                return mLocalPath;
        }
    }

    /// <summary>
    /// 设置显示
    /// </summary>
    /// <param name="textureName"></param>
    /// <param name="useAlpha"></param>
    /// <param name="textureAlpha">若有特殊底图设定,则使用此参数.否则默认使用_Alpha后缀</param>
    public void SetDisplay(string textureName, bool useAlpha = true, string textureAlpha = null)
    {
        // The lookup happens on first use, so the field can be left empty in the inspector.
        if (mTexture == null)
        {
            mTexture = gameObject.GetComponent<UITexture>();
        }

        if (useAlpha)
        {
            string RGBName = textureName + "_RGB";
            string AlphaName;
            // A non-null textureAlpha replaces the default name; for example, "icon" with no
            // override loads "icon_RGB" and "icon_Alpha".
            if (textureAlpha != null)
            {
                AlphaName = textureAlpha;
            }
            else
            {
                AlphaName = textureName + "_Alpha";
            }
            Texture2D RGBTexture = AssetBundleMgr.GetAssetObject(enResType.enResType_Texture, RGBName) as Texture2D;
            Texture2D AlphaTexture = AssetBundleMgr.GetAssetObject(enResType.enResType_Texture, AlphaName) as Texture2D;

            // Both halves must load before anything is assigned, so a missing half leaves the
            // previous pair on screen instead of a mixed pair.
            if (mTexture != null && RGBTexture!=null && AlphaTexture!=null)
            {
                mTexture.alphaTexture = AlphaTexture;
                mTexture.mainTexture = RGBTexture;
            }
        }
        else
        {
            // Without alpha, the name is used as given, with no suffix added.
            Texture2D texturez = AssetBundleMgr.GetAssetObject(enResType.enResType_Texture, textureName) as Texture2D;

            if (texturez != null)
            {
                mTexture.mainTexture = texturez;
            }
        }
    }

    /// <summary>
    /// 设置贴图尺寸
    /// </summary>
    /// <param name="size"></param>
    public void SetSize(Vector2 size) {

        if (mTexture == null) {
            mTexture = gameObject.GetComponent<UITexture>();
        }

        // Vector2.zero means native size; any other value is truncated to int, so (120.7, 80.2)
        // gives 120x80.
        if (!size.Equals(Vector2.zero)) {
            mTexture.width = (int)size.x;
            mTexture.height = (int)size.y;
        }
        else {
            mTexture.MakePixelPerfect();
        }
    }
	#endregion
}
