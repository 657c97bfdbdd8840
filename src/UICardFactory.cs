/// <summary>
/// Makes card widgets from their prefabs.
/// </summary>
public static class UICardFactory
{
    public static UIRemoteCard GetUIRemoteCard()
    {
        return ResourceMgr.LoadUIResources("UI/UI_RemoteCard_Prefab").GetComponent<UIRemoteCard>();
    }
}
