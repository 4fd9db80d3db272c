/*
 * Forces the widget's tint to mColor every frame and destroys its own object when CloseEvent is
 * called.
 */
using UnityEngine;

public class LMWidgetColorScript : MonoBehaviour
{
    public UIWidget mwidget;         //框体
    public Color mColor = new Color();               //颜色

    // Use this for initialization
    void Start()
    {
        if (mwidget == null)
        {
            mwidget = this.gameObject.GetComponent<UIWidget>();
        }
    }

    void Update()
    {
        // Reassigned every frame, so any other change to the widget's color is overwritten at the
        // next Update.
        mwidget.color = mColor;
    }

    /*
     * 打开关闭界面
     * 按钮点击事件
    */
    public void CloseEvent()
    {
        Destroy(this.gameObject);
    }

    void OnDestroy()
    {
        mwidget = null;
    }

}
