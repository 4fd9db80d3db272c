/*
 * Base for the tab detail panels; the default SetDisplay does nothing.
 */
using UnityEngine;

public class WildSocialTapDetailsScript : MonoBehaviour {

    public virtual void SetDisplay(System.Object args)
    { 
    
    }
}
