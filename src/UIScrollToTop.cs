using UnityEngine;

/// <summary>
/// Keeps the scroll view centered on the content whenever the parent panel's height changes by more
/// than 1 unit. The script must be on a child of an object that has both a UIPanel and a
/// UIScrollView.
/// </summary>
public class UIScrollToTop : MonoBehaviour 
{
    private float mPanelHeight;
    public float mTopLocalPositionY; 
    void Start()
    {        
        ScrollToTop();
    }
    
    void Update()
    {
        UIPanel panel = gameObject.transform.parent.gameObject.GetComponent<UIPanel>();        
        if(Mathf.Abs(panel.height - mPanelHeight) > 1f)
        {
            ScrollToTop();
        }
    }

    void ScrollToTop()
    {	
        GameObject go = gameObject.transform.parent.gameObject;
        UIPanel panel = go.GetComponent<UIPanel>();
        UIWidget widget = gameObject.GetComponent<UIWidget>();
        UIScrollView scrollView = go.GetComponent<UIScrollView>();
        
        // in this demo, though the name is called scroll to top, we should calculate half height to top + (-half height to top) for middle position. (-x) means scroll down.
        float offsetScrollDownHeight = (widget.height - panel.height) / 2;
        if (offsetScrollDownHeight < 0)
            offsetScrollDownHeight = 0;

        Vector3 newScrollViewPos = scrollView.transform.localPosition;
        newScrollViewPos.y = -offsetScrollDownHeight;
        scrollView.transform.localPosition = newScrollViewPos;
        mTopLocalPositionY =  newScrollViewPos.y;
        mPanelHeight = panel.height;
    }
}
