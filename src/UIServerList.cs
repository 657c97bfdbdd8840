using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The server list of the login screen: opens over it, passes the choice to it through the popup
/// list, and shows the selected server, with the character there if known, on its label.
/// </summary>
public class UIServerList : MonoBehaviour
{
    public UILoginReciever m_kLogin;
    public UILabel m_kServerName;
    public UIPopupList m_kPopupList;
    public GameObject m_kBtnOK;

    private Dictionary<string, string> m_kCharInfo = new Dictionary<string, string>();

    void Awake()
    {
        UIEventListener.Get(m_kBtnOK).onClick += OnOK;
    }

    public void SetDefaultServer()
    {
        SYSServerSystem.Instance().SetSelectConnectInfo(SYSServerSystem.Instance().GetNewConnectList().Count - 1);
        ShowServer();
    }

    public void InitUI()
    {
        m_kPopupList.items.Clear();
        foreach (ConnectInfo kInfo in SYSServerSystem.Instance().GetNewConnectList())
        {
            m_kPopupList.items.Add(kInfo.m_strConnectName);
        }
        m_kPopupList.eventReceiver = m_kLogin.gameObject;

        gameObject.SetActive(true);
        m_kLogin.OnChooseServerClick(false);
    }

    public void InitCharInfo(Dictionary<string, string> kCharInfo)
    {
        m_kCharInfo = kCharInfo;
        ShowServer();
    }

    void ShowServer()
    {
        ConnectInfo kInfo = SYSServerSystem.Instance().GetSelectConnectInfo();
        string strChar;
        m_kServerName.text = kInfo.m_strConnectName;
        if (m_kCharInfo.TryGetValue(kInfo.m_iGameServerID.ToString(), out strChar))
        {
            m_kServerName.text += " " + strChar;
        }
    }

    void OnOK(GameObject kGo)
    {
        gameObject.SetActive(false);
        ShowServer();
        m_kLogin.ShowBtnServer(true);
        m_kLogin.OnChooseServerClick(true);
    }
}
