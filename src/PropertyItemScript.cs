/*
 * Shows one property row (name, value, icon and increase) and can animate the value rising by the
 * increase while the increase label counts down to zero.
 */
using UnityEngine;

public class PropertyItemScript : MonoBehaviour
{
    public UILabel mLabelName;

    public UILabel mLabelValue;

    public UILabel mLabelAddValue;

    public UISprite mSpriteIcon;

    //设置显示
    public void SetDisplay(string strName, string strValue, string strIcon, string strUpProperty)
    {
        this.mLabelName.text = strName;
        this.mLabelValue.text = strValue;
        this.mSpriteIcon.spriteName = strIcon;
        // The string "0" means no increase, so the add label is hidden; any other text, including
        // an empty one, is shown as given.
        if (strUpProperty != "0")
        {
            this.mLabelAddValue.text = strUpProperty;
            this.mLabelAddValue.gameObject.SetActive(true);
        }
        else
        {
            this.mLabelAddValue.gameObject.SetActive(false);
        }
    }

    public void PlayPropertyChangeAnimation()
    {
        int iAddValue = 0;
        // Both labels must hold numeric text or float.Parse throws. For example, value "12" and
        // add "3" animate 12 to 15 and 3 to 0. The last argument is true only when the add text
        // parses as an integer.
        float fValue = float.Parse(this.mLabelValue.text);
        float fAddValue = float.Parse(this.mLabelAddValue.text);

        this.mLabelValue.GetComponent<WildNumAnimationScript>().PlayAnimation(fValue, fValue + fAddValue, 0f, enSound.KEY_PROP, int.TryParse(this.mLabelAddValue.text, out iAddValue));
        this.mLabelAddValue.GetComponent<WildNumAnimationScript>().PlayAnimation(fAddValue, 0f, 0f, enSound.KEY_PROP, int.TryParse(this.mLabelAddValue.text, out iAddValue));
    }


    void OnDestroy()
    {
        this.mLabelName = null;
        this.mLabelValue = null;
        this.mSpriteIcon = null;
        this.mLabelAddValue = null;
    }
}
