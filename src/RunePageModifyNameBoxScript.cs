/*
 * Rename dialog for a rune page: SetDisplay records the page id, clears the input and plays the
 * open animation. Confirm sends the new name for that page and closes, and it ignores an empty
 * input.
 */
using UnityEngine;
using GSProto;

public class RunePageModifyNameBoxScript : MonoBehaviour
{
    public UIInput mInput;
    public Animator mAnim;

    private int mPageId;

    void OnDestroy()
    {
        mInput = null;
        mAnim = null;
    }

    public void SetDisplay(int pageId)
    {
        mPageId = pageId;
        mInput.value = string.Empty;
        mAnim.Play("OpenWindow");
    }

    public void Confirm()
    {
        if (mInput.value != string.Empty)
        {
            CSMessage msg = new CSMessage();
            msg.iCmd = 11732;
            msg.csChangeRunePageName = new CMD_CHANGE_RUNE_PAGE_NAME_CS();
            msg.csChangeRunePageName.iRunePageId = mPageId;
            msg.csChangeRunePageName.strNewName = mInput.value;
            PBNetworkWrapper.SendData(msg);
            // Closes as soon as the request is sent, without waiting for a reply.
            OnClose();
        }
    }

    public void OnClose()
    {
        this.gameObject.SetActive(false);
    }
}
