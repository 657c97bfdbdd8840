// Stand-in for the game server, which these machines lack: it takes a login (NCSLogin: 1 uid,
// 2 account, 3 type) for a server of the list and answers it (NSCLogin: 1 uid).
using UnityEngine;
using System.IO;
using ProtoBuf;
using sanguoprotocol;

public static class GameServer
{
    private static readonly sanguoSerializer s_kModel = new sanguoSerializer();

    public static byte[] Login(ConnectInfo kServer, byte[] kRequest)
    {
        NCSLogin kLogin = (NCSLogin)s_kModel.Deserialize(new MemoryStream(kRequest), null, typeof(NCSLogin));
        int nUID = Extensible.GetValue<int>(kLogin, 1);
        Debug.Log("Server " + kServer.m_strConnectName + ": login of " + Extensible.GetValue<string>(kLogin, 2) + " (uid " + nUID + ", type " + Extensible.GetValue<int>(kLogin, 3) + ")");

        NSCLogin kAnswer = new NSCLogin();
        Extensible.AppendValue(kAnswer, 1, nUID);
        MemoryStream kStream = new MemoryStream();
        s_kModel.Serialize(kStream, kAnswer);
        return kStream.ToArray();
    }
}
