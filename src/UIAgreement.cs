using UnityEngine;

public enum EAgreementType
{
    EAT_Korea,
    EAT_Japan,
}

/// <summary>
/// The terms of a region, one page each; OK closes them.
/// </summary>
public class UIAgreement : MonoBehaviour
{
    public GameObject[] m_kPages;
    public GameObject m_kBtnOK;

    void Awake()
    {
        UIEventListener.Get(m_kBtnOK).onClick += OnOK;
    }

    public void OnSelectAgreementType(EAgreementType eType)
    {
        for (int i = 0; i < m_kPages.Length; i++)
        {
            m_kPages[i].SetActive(i == (int)eType);
        }
    }

    void OnOK(GameObject kGo)
    {
        Destroy(gameObject);
    }
}
