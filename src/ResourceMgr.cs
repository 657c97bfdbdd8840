using UnityEngine;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Loads UI prefabs and StreamingAssets text, and replays animations.
/// </summary>
public static class ResourceMgr
{
    private static Dictionary<string, string> s_kTexts = new Dictionary<string, string>();

    public static GameObject LoadUIResources(string strPath)
    {
        return (GameObject)Object.Instantiate(Resources.Load(strPath));
    }

    public static void ReplayAnimationForwards(GameObject kObj, float fSpeed)
    {
        Animation kAnimation = kObj.GetComponent<Animation>();
        kAnimation.speed = fSpeed;
        kAnimation.Play();
    }

    /// <summary>
    /// A StreamingAssets file's text, read once and kept.
    /// </summary>
    public static string LoadText(string strName)
    {
        string strPath = Path.Combine(Application.streamingAssetsPath, strName);
        string strText;
        if (!s_kTexts.TryGetValue(strPath, out strText))
        {
            strText = File.ReadAllText(strPath);
            s_kTexts[strPath] = strText;
        }

        return strText;
    }
}
