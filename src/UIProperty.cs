using UnityEngine;

/// <summary>
/// Money bar at the top of a screen: the player's gold, diamonds and cocoa beans.
/// </summary>
public class UIProperty : MonoBehaviour
{
    public UILabel mLabelGold;
    public UILabel mLabelDiamond;
    public UILabel mLabelCocoaBeans;

    public void SetDisplay()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            return;
        }
        mLabelGold.text = actor.GetGold().ToString();
        mLabelDiamond.text = actor.GetDiamond().ToString();
        mLabelCocoaBeans.text = actor.GetCocoaBeans().ToString();
    }
}
