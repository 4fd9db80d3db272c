/*
 * Parses a dotted version string into a fixed-length integer array and compares two versions part
 * by part.
 */
using UnityEngine;

public class VersionData
{
    /// <summary>
    /// Stays all zeros when the input is empty or has too few parts, so such a version compares
    /// equal to 0.0.0.
    /// </summary>
    public int[] versionCode = new int[CommonConfig.MAX_VERSION_LEN];

    public VersionData(string version)
    {
        if (version != null && version.Length > 0)
        {
            string[] codeSplit = version.Split('.');
            // Parts beyond MAX_VERSION_LEN are ignored, and int.Parse throws FormatException on a
            // non-numeric part.
            if (codeSplit.Length >= CommonConfig.MAX_VERSION_LEN)
            {
                for (int i = 0; i < CommonConfig.MAX_VERSION_LEN; ++i)
                {
                    this.versionCode[i] = int.Parse(codeSplit[i]);
                }
            }
            else
            {
                Debug.LogError("Config version data error !! : " + version);
            }
        }
        else
        {
            Debug.LogError("Version data error !!");
        }
    }

    /// <summary>
    /// The first differing part decides. With three parts, 1.2.10 against 1.3.0 stops at the second
    /// part, where 2 &lt; 3, giving false. Equal versions return false here and from smallerThan.
    /// </summary>
    public bool largerThan(VersionData b)
    {
        for (int i = 0; i < CommonConfig.MAX_VERSION_LEN; ++i)
        {
            if (this.versionCode[i] > b.versionCode[i])
            {
                return true;
            }
            else if (this.versionCode[i] < b.versionCode[i])
            {
                return false;
            }
        }
        return false;
    }
		
    /// <summary>
    /// Mirror of largerThan. Both arrays always hold MAX_VERSION_LEN entries, as set by the field
    /// initializer.
    /// </summary>
    public bool smallerThan(VersionData b)
    {
        for (int i = 0; i < CommonConfig.MAX_VERSION_LEN; ++i)
        {
            if (this.versionCode[i] > b.versionCode[i])
            {
                return false;
            }
            else if (this.versionCode[i] < b.versionCode[i])
            {
                return true;
            }
        }
        return false;
    }
}
