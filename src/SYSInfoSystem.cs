using UnityEngine;
using System.Collections.Generic;

public enum EClientLogType
{
    ECLT_LoadingTime,
    ECLT_DownLoad,
}

/// <summary>
/// Notices on screen, and the client logs kept until they are sent to the log URL.
/// </summary>
public class SYSInfoSystem : Singleton<SYSInfoSystem>
{
    private Dictionary<EClientLogType, List<string>> m_kLogs = new Dictionary<EClientLogType, List<string>>();

    public void AddUIMessageNotice(string strMsg)
    {
        GameObject kNotice = ResourceMgr.LoadUIResources("UI/UI_Notice_Prefab");
        kNotice.GetComponentInChildren<UILabel>().text = strMsg;
    }

    public void AddClientLog(EClientLogType eType, string strLog)
    {
        if (!m_kLogs.ContainsKey(eType))
        {
            m_kLogs[eType] = new List<string>();
        }
        m_kLogs[eType].Add(strLog);
    }

    /// <summary>
    /// The log URL with that type's kept entries as its query, which are then forgotten; "" when
    /// there is no URL or no entry.
    /// </summary>
    public string GetClientLogURL(EClientLogType eType)
    {
        string strURL = Singleton<SdkInterface>.Instance().Data.LogURL;
        if (string.IsNullOrEmpty(strURL) || !m_kLogs.ContainsKey(eType) || m_kLogs[eType].Count == 0)
        {
            return "";
        }

        strURL += "?type=" + (int)eType + "&log=" + string.Join(" ", m_kLogs[eType]);
        m_kLogs[eType].Clear();
        return strURL;
    }
}
