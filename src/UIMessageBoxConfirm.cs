using UnityEngine;

/// <summary>
/// A message with OK and Cancel; each button calls its callback and closes the box.
/// </summary>
public class UIMessageBoxConfirm : MonoBehaviour
{
    public UILabel m_kMessage;
    public GameObject m_kBtnOK;
    public GameObject m_kBtnCancel;

    private System.Action m_kOk;
    private System.Action m_kCancel;

    public void Show(string strMsg, System.Action kOk, System.Action kCancel)
    {
        m_kMessage.text = strMsg;
        m_kOk = kOk;
        m_kCancel = kCancel;
        UIEventListener.Get(m_kBtnOK).onClick += OnOK;
        UIEventListener.Get(m_kBtnCancel).onClick += OnCancel;
    }

    void OnOK(GameObject kGo)
    {
        Destroy(gameObject);
        m_kOk();
    }

    void OnCancel(GameObject kGo)
    {
        Destroy(gameObject);
        m_kCancel();
    }
}
