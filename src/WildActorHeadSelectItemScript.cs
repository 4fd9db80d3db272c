/*
 * Shows one head portrait icon from PlayerFactory and keeps its ID in mID for the click handler.
 */
using GSProto;
using FenbeNex;
using UnityEngine;

public class WildActorHeadSelectItemScript : MonoBehaviour
{
    UITextureInfo mHeadUITextureInfo;
    public int mID;

    void Start()
    {
        mHeadUITextureInfo = GetComponent<UITextureInfo>();
    }

    public void SetDisplay(HeadPortraitItem item)
    {
        // SetDisplay may run before Start, so the component is fetched here as well.
        if (mHeadUITextureInfo == null)
        {
            mHeadUITextureInfo = GetComponent<UITextureInfo>();
        }
        mID = item.mID;
        mHeadUITextureInfo.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(item.mID), true);
    }

    void OnDestroy()
    {
        mHeadUITextureInfo = null;
    }
}
