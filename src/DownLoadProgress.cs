/// <summary>
/// 下载进度
/// What AssetBundleMgr reports to UIDownLoad while the bundles come down: fProgress is 0 to 100,
/// the byte counts are what has arrived and the expected total.
/// </summary>
public class DownLoadProgress
{
    public float fProgress = 0.0f;
    public bool bDownload = false;
    public bool bCompressing = false;
    public float fDownLoadBytes = 0.0f;
    public float fTotalBytes = 0.0f;
}
