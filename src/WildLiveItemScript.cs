/*
 * Shows one live-stream entry: a title, a thumbnail downloaded from its image URL, and a click
 * that opens its stream link. Passing null hides the cell.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WildLiveItemScript : LMBaseCellScript {

    public UITextureInfo mTexturePlayer;
    public UILabel mLabelLiveItemTitle;

    string strUrl = string.Empty;
    string mUrl = string.Empty;

    public void SetDisPlay(LiveData liveData) {
        if (liveData != null) {
            mUrl = liveData.url;
            mTexturePlayer.SetDisplay(liveData.img);
            strUrl = liveData.url;
            mLabelLiveItemTitle.text = liveData.t;
            gameObject.SetActive(true);
            // The coroutine replaces the thumbnail with the downloaded texture once the request
            // finishes.
            StartCoroutine(GetSend(liveData.img));
        }
        else {
            gameObject.SetActive(false);
        }
    }
    public IEnumerator GetSend(string url)
    {
        using (WWW www = new WWW(url))
        {
            yield return www;
            mTexturePlayer.mTexture.mainTexture = www.texture;
        }
    }
    /// <summary>
    /// //用于处理直播链接
    /// </summary>
    public void OnLinkClick() {
        // Opens the stream URL saved by the last SetDisPlay call.
        Application.OpenURL(mUrl);
    }
    private void OnDestroy() {
        mTexturePlayer = null;
        mLabelLiveItemTitle = null;
    }
}
