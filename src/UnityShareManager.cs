using UnityEngine;

/// <summary>
/// 分享
/// Shares a screenshot with a text through the device's share sheet. There is no share sheet
/// here, so the text is written to the log.
/// </summary>
public class UnityShareManager : LMMonoSignleton<UnityShareManager>
{
    public void ShareScreenshotWithText(string strText)
    {
        Debug.Log("Share : " + strText);
    }
}
