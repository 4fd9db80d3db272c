/*
 * Shifts the NGUI draw depth of this object and all its descendants by a fixed offset, using
 * either the inspector value or an argument.
 */
using UnityEngine;

public class LMModifyAllDepth : MonoBehaviour
{
    public int value;

    [ContextMenu("Execute")]
    public void ModifyAllDepth()
    {
        Modify(this.gameObject.transform);
    }

    private void Modify(Transform trnsfrm)
    {
        UIWidget widget = null;
        UIPanel panel = null;
        // The widget takes priority: on a node that has both a UIWidget and a UIPanel, only the
        // widget's depth changes. Depth 10 with value -5 becomes 5.
        if ((widget = trnsfrm.gameObject.GetComponent<UIWidget>()) != null)
        {
            widget.depth += value;
        }
        else if ((panel = trnsfrm.gameObject.GetComponent<UIPanel>()) != null)
        {
            panel.depth += value;
        }

        // Depth is added, not set, so running Execute twice applies the offset twice.
        if (trnsfrm.childCount > 0)
        {
            for (int i = 0; i < trnsfrm.childCount; ++i)
            {
                Modify(trnsfrm.GetChild(i));
            }
        }
    }

    /// <summary>
    /// Static form of Modify that takes the offset as a parameter, so other code can shift a
    /// subtree's depth without this component attached.
    /// </summary>
    public static void SetModify(Transform trnsfrm, int iValue)
    {
        UIWidget widget = null;
        UIPanel panel = null;
        if ((widget = trnsfrm.gameObject.GetComponent<UIWidget>()) != null)
        {
            widget.depth += iValue;
        }
        else if ((panel = trnsfrm.gameObject.GetComponent<UIPanel>()) != null)
        {
            panel.depth += iValue;
        }

        if (trnsfrm.childCount > 0)
        {
            for (int i = 0; i < trnsfrm.childCount; ++i)
            {
                SetModify(trnsfrm.GetChild(i), iValue);
            }
        }
    }

}
