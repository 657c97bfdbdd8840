using UnityEngine;

/// <summary>
/// Places UI objects and opens the shared confirm box.
/// </summary>
public class UIManager
{
    /// <summary>
    /// Puts the child under the parent at local position 0 and scale 1.
    /// </summary>
    public static void AddChild(GameObject kParent, GameObject kChild)
    {
        kChild.transform.parent = kParent.transform;
        kChild.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        kChild.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }

    public void ShowConfirmAskUI(string strMsg, System.Action kOk, System.Action kCancel)
    {
        GameObject kBox = ResourceMgr.LoadUIResources("UI/UI_MessageBoxConfirm_Prefab");
        kBox.GetComponent<UIMessageBoxConfirm>().Show(strMsg, kOk, kCancel);
    }
}
