/*
 * Runs an info popup. When IsAutomationAddEvent is set, Start hooks this object's own UIButton
 * click to ShowInfoObj. ShowInfoObj calls Initial, which finds the "Info" child, fills three
 * labels from localized text IDs and wires the "Mask" button to HideInfoObj, then shows the popup.
 * The remaining handlers set a news label or open URLs held in constants.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIInfo : MonoBehaviour
{
    public UILabel mLabelNews;

    public GameObject mInfoObj;

    public UILabel mLabel1;
    public UILabel mLabel2;
    public UILabel mLabel3;
    public UIButton Mask;
    public int InfoText1ID;
    public int InfoText2ID;
    public int InfoText3ID;
    public bool IsAutomationAddEvent;
    private UIButton UIInfoButton;


    void Start( )
    {
        if ( IsAutomationAddEvent && GetComponent<UIButton>( ) != null )
        {
            UIInfoButton = GetComponent<UIButton>( );
            /*添加点击事件*/
            EventDelegate _newEvent = new EventDelegate( );
            // The handler is bound by method name, so renaming ShowInfoObj would silently break
            // the click.
            _newEvent.Set( this , "ShowInfoObj" );
            UIInfoButton.onClick.Add( _newEvent );
        }
    }
    private void Initial( )
    {
        // Initial runs on every show, so the labels re-read their localized text each time.
        if ( mInfoObj == null )
        {
            mInfoObj = transform.Find( "Info" ).gameObject;
        }
        if ( mLabel1 != null )
        {
            mLabel1.text = (LMMonoSignleton<LocManager>.GetInstance().GetText( InfoText1ID ));
        }
        else
        {
            // An unassigned label is found as child 0, 1 or 2 of "Info/InfoLabel" and then kept
            // for later shows.
            mLabel1 = mInfoObj.transform.Find( "InfoLabel" ).GetChild( 0 ).
            GetComponent<UILabel>( );
            mLabel1.text = (LMMonoSignleton<LocManager>.GetInstance( ).GetText( InfoText1ID ));
        }
        if ( mLabel2 != null )
        {
            mLabel2.text = (LMMonoSignleton<LocManager>.GetInstance().GetText( InfoText2ID ));
        }
        else
        {
            mLabel2 = mInfoObj.transform.Find( "InfoLabel" ).GetChild( 1 ).
            GetComponent<UILabel>( );
            mLabel2.text = (LMMonoSignleton<LocManager>.GetInstance( ).GetText( InfoText2ID ));
        }
        if ( mLabel3 != null )
        {
            mLabel3.text = (LMMonoSignleton<LocManager>.GetInstance().GetText( InfoText3ID ));
        }
        else
        {
            mLabel3 = mInfoObj.transform.Find( "InfoLabel" ).GetChild( 2 ).
            GetComponent<UILabel>( );
            mLabel3.text = (LMMonoSignleton<LocManager>.GetInstance( ).GetText( InfoText3ID ));
        }
        // The hide handler is added only when Mask was unassigned, so it is wired once. A Mask
        // assigned in the inspector is not hooked here.
        if ( Mask == null )
        {
            Mask = mInfoObj.transform.Find( "Mask" ).GetComponent<UIButton>( );
            EventDelegate _newEvent2 = new EventDelegate( );
            _newEvent2.Set( this , "HideInfoObj" );
            Mask.onClick.Add( _newEvent2 );
        }
    }

    private void OnDestroy()
    {
        mLabelNews = null;
        mInfoObj = null;
        mLabel1 = null;
        mLabel2 = null;
        mLabel3 = null;
        Mask = null;
        UIInfoButton = null;
    }

    public void SetDisplay( string strDes )
    {
        mLabelNews.text = strDes;
    }

    public void OnFaceBookClick()
    {
        Application.OpenURL( LocalConstKey.WildClashFaceBookUrl );
    }

    public void OnTwitterClick()
    {
        Application.OpenURL( LocalConstKey.WildClashTwitterUrl );
    }

    public void OnRedditClick()
    {
        Application.OpenURL( LocalConstKey.WildClashRedditUrl );
    }

    public void ShowInfoObj( )
    {
        Initial( );
        if ( mInfoObj.activeInHierarchy == false )
        {
            mInfoObj.SetActive( true );
        }
    }

    public void HideInfoObj( ) 
    {
        mInfoObj.SetActive( false );
    }
}
