/// <summary>
/// A game server of the list: its id and the name the list shows.
/// </summary>
public class ConnectInfo
{
    public int m_iGameServerID;
    public string m_strConnectName;
}
