/*
 * Controls the right-hand side of the rune page screen, which shows one of three panels: the rune
 * bag, the details of the rune in a slot, or the page total. RefreshUI chooses by the highlighted
 * slot's state. Panel changes go through TweenOutAndIn, which slides the visible bag or detail
 * panel out and, when that tween finishes, hides both and slides the requested panel in. twPInGo
 * holds the pending panel between those two steps. isUnHighlightBagMode keeps the bag open and
 * listing all rune types while no slot is highlighted, until BagBack clears it.
 */
using UnityEngine;
using GSProto;
using FenbeNex;

public class RunePageRightSideScript : MonoBehaviour
{
    public RuneInstallScript mRuneInstallScript;
    public RunePagesScript mRunePagesScript;
    public PageRuneTotalScript mPageRuneTotalScript;
    public RightSideRuneBagScript mRightSideRuneBagScript;
    public RuneShowScript mRuneShowScript;

    private TweenPosition twPInGo;
    public  bool isUnHighlightBagMode = false;

    void OnDestroy()
    {
        mRuneInstallScript = null;
        mRunePagesScript = null;
        mPageRuneTotalScript = null;
        mRightSideRuneBagScript = null;
        mRuneShowScript = null;
        twPInGo = null;
    }

    public void RefreshUI(RightSideRuneItemScript.OnItemClick c = null, bool isResetBagItemPos = true)
    {
        // A positive highLightSlotId means a slot is selected; for an empty slot, that slot's type
        // filters the bag.
        if (mRunePagesScript.highLightSlotId > 0)
        {
            RuneSlotItem slotItem = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneSlotItemByID(mRunePagesScript.highLightSlotId);
            switch (mRunePagesScript.GetSelectSlotState())
            {
                case SlotState.Empty:
                    // The slide runs only when the bag is not already visible; otherwise the bag
                    // is just refreshed in place.
                    if (!mRightSideRuneBagScript.gameObject.activeSelf)
                    {
                        TweenOutAndIn(mRightSideRuneBagScript.GetComponent<TweenPosition>());
                    }
                    mRightSideRuneBagScript.RefreshUI((RuneType)slotItem.mType, c,isResetBagItemPos);
                    break;
                case SlotState.Fill:
                    if (!mRuneShowScript.gameObject.activeSelf)
                    {
                        TweenOutAndIn(mRuneShowScript.GetComponent<TweenPosition>());
                    }
                    mRuneShowScript.RefreshUI(LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>().GetRuneIdInSlot(slotItem.mID, mRuneInstallScript.pageId));
                    break;
                default:
                    // Any other slot state falls back to the page total panel.
                    mPageRuneTotalScript.RefreshUI(mRuneInstallScript.pageId);
                    break;
            }
        }
        else
        {
            if (isUnHighlightBagMode)
            {
                mRightSideRuneBagScript.RefreshUI(RuneType.ALL, c, false);
            }
            else
            {
                TweenOut();
                mPageRuneTotalScript.RefreshUI(mRuneInstallScript.pageId);
            }
        }
    }

    public void RefreshUIBagMode(RightSideRuneItemScript.OnItemClick c = null)
    {
        isUnHighlightBagMode = true;
        // The bag is refreshed before the slide starts, and false keeps its scroll position.
        mRightSideRuneBagScript.RefreshUI(RuneType.ALL, c, false);

        if (!mRightSideRuneBagScript.gameObject.activeSelf)
        {
            TweenOutAndIn(mRightSideRuneBagScript.GetComponent<TweenPosition>());
        }
    }

    public void BagBack()
    {
        isUnHighlightBagMode = false;
        mRunePagesScript.highLightSlotId = 0;
        TweenOut();
        mRuneInstallScript.mRunePagesScript.RefreshUI(null);
        mPageRuneTotalScript.RefreshUI(mRuneInstallScript.pageId);
    }

    /// <summary>
    /// Slides the pending panel from where it is now to the origin, then clears twPInGo so it plays
    /// only once.
    /// </summary>
    void _TweenIn()
    {
        if (twPInGo != null)
        {
            twPInGo.from = twPInGo.transform.localPosition;
            twPInGo.to = Vector3.zero;
            twPInGo.ResetToBeginning();
            twPInGo.gameObject.SetActive(true);
            twPInGo.PlayForward();
            twPInGo = null;
        }
    }

    public void TweenOut()
    {
        TweenOutAndIn(null);
    }

    /// <summary>
    /// Only one panel is slid out, and the bag wins if both are active; a null inTw with nothing
    /// visible does nothing.
    /// </summary>
    void TweenOutAndIn(TweenPosition inTw = null)
    {
        twPInGo = inTw;

        if (mRightSideRuneBagScript.gameObject.activeSelf)
        {
            mRightSideRuneBagScript.GetComponent<TweenPosition>().from = mRightSideRuneBagScript.transform.localPosition;
            mRightSideRuneBagScript.GetComponent<TweenPosition>().to = new Vector3(385, 0, 0);
            mRightSideRuneBagScript.GetComponent<TweenPosition>().ResetToBeginning();
            // Clearing first and adding a one-shot delegate means each slide-out fires the finish
            // handler exactly once and drops handlers left from earlier slides.
            mRightSideRuneBagScript.GetComponent<TweenPosition>().onFinished.Clear();
            EventDelegate del = new EventDelegate(RuneInstallRightSideTweenOutFinish);
            del.oneShot = true;
            mRightSideRuneBagScript.GetComponent<TweenPosition>().onFinished.Add(del);

            mRightSideRuneBagScript.GetComponent<TweenPosition>().PlayForward();
        }
        else if (mRuneShowScript.gameObject.activeSelf)
        {
            mRuneShowScript.GetComponent<TweenPosition>().from = mRuneShowScript.transform.localPosition;
            mRuneShowScript.GetComponent<TweenPosition>().to = new Vector3(385, 0, 0);
            mRuneShowScript.GetComponent<TweenPosition>().ResetToBeginning();
            mRuneShowScript.GetComponent<TweenPosition>().onFinished.Clear();
            EventDelegate del = new EventDelegate(RuneInstallRightSideTweenOutFinish);
            del.oneShot = true;
            mRuneShowScript.GetComponent<TweenPosition>().onFinished.Add(del);

            mRuneShowScript.GetComponent<TweenPosition>().PlayForward();
        }

        // When neither panel is visible there is nothing to wait for, so the pending panel slides
        // in at once.
        if (!mRightSideRuneBagScript.gameObject.activeSelf && !mRuneShowScript.gameObject.activeSelf)
        {
            _TweenIn();
        }
    }

    /// <summary>
    /// Hides both panels, including one that was not slid out, before the pending panel slides in.
    /// </summary>
    void RuneInstallRightSideTweenOutFinish()
    {
        mRightSideRuneBagScript.gameObject.SetActive(false);
        mRuneShowScript.gameObject.SetActive(false);
        _TweenIn();
    }
}
