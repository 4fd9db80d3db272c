/*
 * Shows a tip label with the given text, and the close event hides it.
 */
using UnityEngine;
 
public class UITips : MonoBehaviour {
    public UILabel mContent;

    void OnDestroy()
    {
        mContent = null;
    }

    public void ShowTips(string strContent)
    {
        this.gameObject.SetActive(true);
        mContent.text = strContent;
    }

    public void OnCloseEvent()
    {
        this.gameObject.SetActive(false);
    }
}
