/*
 * ServerList.json is read once, when Instance() is first called, into a list in file order and a
 * state map keyed by the server id as a string. The selection is an index into that list and
 * starts at 0.
 */
using System.Collections.Generic;
using LitJson;

/// <summary>
/// The game servers, from StreamingAssets/ServerList.json: whether they are LAN servers, each
/// server's id, name and state (3 is maintenance), and the one selected.
/// </summary>
public class SYSServerSystem : Singleton<SYSServerSystem>
{
    public bool BeConnectLan;

    private List<ConnectInfo> m_kConnectList = new List<ConnectInfo>();
    private Dictionary<string, int> m_kServerState = new Dictionary<string, int>();
    private int m_nSelect;

    public SYSServerSystem()
    {
        JsonData kList = JsonMapper.ToObject(ResourceMgr.LoadText("ServerList.json"));
        // The file needs a boolean "Lan" and a "Servers" array whose entries each have Id, Name
        // and State. A missing key or a value of another type makes the constructor throw.
        BeConnectLan = (bool)kList["Lan"];
        JsonData kServers = kList["Servers"];
        for (int i = 0; i < kServers.Count; i++)
        {
            ConnectInfo kInfo = new ConnectInfo();
            kInfo.m_iGameServerID = (int)kServers[i]["Id"];
            kInfo.m_strConnectName = (string)kServers[i]["Name"];
            m_kConnectList.Add(kInfo);
            // Id 5 is stored under the key "5". For a repeated id the list keeps both entries, but
            // the map keeps the later state.
            m_kServerState[kInfo.m_iGameServerID.ToString()] = (int)kServers[i]["State"];
        }
    }

    public List<ConnectInfo> GetNewConnectList()
    {
        // The list itself is returned, so changes made by a caller also change what selection
        // reads.
        return m_kConnectList;
    }

    public ConnectInfo GetSelectConnectInfo()
    {
        return m_kConnectList[m_nSelect];
    }

    public void SetSelectConnectInfo(int nIndex)
    {
        // No range check is made here. An index outside the list, or an empty list, throws only
        // when GetSelectConnectInfo reads it.
        m_nSelect = nIndex;
    }

    public Dictionary<string, int> GetServerState()
    {
        return m_kServerState;
    }
}
