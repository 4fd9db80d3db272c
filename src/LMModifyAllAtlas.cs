/*
 * Walks the hierarchy under this object and switches every UISprite whose current atlas matches
 * atlas over to newAtlas, logging each switch.
 */
using UnityEngine;

/**
 * 将子节点下UISprite的图集替换成指定图集
*/
public class LMModifyAllAtlas : MonoBehaviour
{
    public UIAtlas atlas;       //目前的图集
    public UIAtlas newAtlas;    //需要替换的图集

    [ContextMenu("Execute")]
    public void ModifyAllDepth()
    {
        Modify(this.gameObject.transform);
    }

    private void Modify(Transform trnsfrm)
    {
        UISprite sprite = trnsfrm.gameObject.GetComponent<UISprite>();
        // Atlases are matched by name rather than by reference, so any atlas asset with the same
        // name is replaced as well.
        if (sprite != null && sprite.atlas != null && sprite.atlas.name == atlas.name)
        {
            Debug.Log(trnsfrm.name + ":" + sprite.atlas.name + " Replace the success!");
            sprite.atlas = newAtlas;
        }

        if (trnsfrm.childCount > 0)
        {
            for (int i = 0; i < trnsfrm.childCount; ++i)
            {
                Modify(trnsfrm.GetChild(i));
            }
        }
    }
}
