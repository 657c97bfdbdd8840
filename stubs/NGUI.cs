// Stand-in for NGUI, the UI kit the screens are drawn with: its widgets as plain data, a click
// (the host sends "OnClick" to the object) and the popup list's choice.
using UnityEngine;
using System.Collections.Generic;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour
{
    public string spriteName = "";
    public float fillAmount = 1.0f;
    public float alpha = 1.0f;
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public VoidDelegate onClick;

    void OnClick()
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener kListener = go.GetComponent<UIEventListener>();
        return kListener != null ? kListener : go.AddComponent<UIEventListener>();
    }
}

public class UIPopupList : MonoBehaviour
{
    public List<string> items = new List<string>();
    public GameObject eventReceiver;
    public string functionName = "OnSelectionChange";
    private string m_strSelection;

    /// <summary>
    /// Setting it sends functionName with the choice to the event receiver.
    /// </summary>
    public string selection
    {
        get { return m_strSelection; }
        set
        {
            m_strSelection = value;
            if (eventReceiver != null)
            {
                eventReceiver.SendMessage(functionName, value);
            }
        }
    }
}
