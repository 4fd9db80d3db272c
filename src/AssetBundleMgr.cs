using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 资源包管理
/// Downloads the asset bundles named in the manifest (one bundle name per line) from
/// asserts_url + "/" + name, keeps them by name and hands out their assets. enResType_X is the
/// bundle "X" (enResType_Export holds the data tables GameRes reads).
/// </summary>
public static class AssetBundleMgr
{
    private static Dictionary<string, AssetBundle> s_AssetBundleDic = new Dictionary<string, AssetBundle>();

    public static void InitlizeAssetBundle(string strManifestUrl, string strAssetsUrl, Action<bool, string> onFinish, Action<DownLoadProgress> onProgress)
    {
        Coroutiner.StartCoroutine(DownLoadAssetBundles(strManifestUrl, strAssetsUrl, onFinish, onProgress));
    }

    private static IEnumerator DownLoadAssetBundles(string strManifestUrl, string strAssetsUrl, Action<bool, string> onFinish, Action<DownLoadProgress> onProgress)
    {
        WWW manifest = new WWW(strManifestUrl);
        yield return manifest;
        if (!string.IsNullOrEmpty(manifest.error))
        {
            onFinish(false, manifest.error);
            yield break;
        }

        List<string> names = new List<string>();
        string[] lines = manifest.text.Split('\n');
        for (int i = 0; i < lines.Length; ++i)
        {
            string name = lines[i].Trim();
            if (name.Length > 0)
            {
                names.Add(name);
            }
        }

        DownLoadProgress progress = new DownLoadProgress();
        progress.bDownload = true;
        for (int i = 0; i < names.Count; ++i)
        {
            // A bundle already loaded (a second start after logout) is kept, not loaded twice.
            if (s_AssetBundleDic.ContainsKey(names[i]))
            {
                continue;
            }
            WWW www = new WWW(strAssetsUrl + "/" + names[i]);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                onFinish(false, names[i] + " : " + www.error);
                yield break;
            }
            AssetBundle bundle = AssetBundle.LoadFromMemory(www.bytes);
            if (bundle == null)
            {
                onFinish(false, names[i] + " is not an asset bundle");
                yield break;
            }
            s_AssetBundleDic[names[i]] = bundle;

            // The total is only known once every bundle is down; until then it is estimated from
            // the bundles so far.
            progress.fDownLoadBytes += www.bytes.Length;
            progress.fTotalBytes = progress.fDownLoadBytes * names.Count / (i + 1);
            progress.fProgress = 100.0f * (i + 1) / names.Count;
            onProgress(progress);
        }

        progress.bDownload = false;
        progress.fProgress = 100.0f;
        onProgress(progress);
        onFinish(true, string.Empty);
    }

    public static AssetBundle getAssetBundle(string strBundleName)
    {
        AssetBundle bundle = null;
        s_AssetBundleDic.TryGetValue(strBundleName, out bundle);
        return bundle;
    }

    /// <summary>
    /// The asset strAssetName of the bundle for resType, or null when either is missing.
    /// </summary>
    public static UnityEngine.Object GetAssetObject(enResType resType, string strAssetName)
    {
        AssetBundle bundle = getAssetBundle(resType.ToString().Substring("enResType_".Length));
        if (bundle == null)
        {
            return null;
        }
        return bundle.LoadAsset(strAssetName);
    }
}
