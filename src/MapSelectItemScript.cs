/*
 * Shows one selectable map entry. SetDisplay looks up the scene's icon by map id and stores a list
 * index, and OnClick passes that index to the callback, not the map id.
 */
using UnityEngine;

public class MapSelectItemScript : MonoBehaviour
{
    public UITextureInfo mMap;
	public UISprite mHighLight;
    DOnClick onClick;
    public int mIndex;
	void OnDestroy()
	{
		mMap = null;
		mHighLight = null;
	}
    public void SetDisplay(int mapId, int index,DOnClick f)
    {
        mIndex = index;
        onClick = f;


        FenbeNex.SceneItem item = LMMonoSignleton<SceneFactory>.GetInstance().GetSceneItem(mapId);

        mMap.SetDisplay(item.mIconArtID, true);
			// Every entry starts highlighted; SetHighLight changes that afterwards.
			mHighLight.gameObject.SetActive(true);
    }
		
	public void SetHighLight(bool b)
	{
		mHighLight.gameObject.SetActive(b);
	}

    public void OnClick()
    {
        onClick(mIndex);
    }

    public delegate void DOnClick(int mapIndex);
}
