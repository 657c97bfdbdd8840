using UnityEngine;
using System.IO;
using ProtoBuf;
using sanguoprotocol;

/// <summary>
/// Logs the account in to the selected game server, then loads the first level.
/// </summary>
public class SYSLogin
{
    private static readonly sanguoSerializer s_kModel = new sanguoSerializer();

    /// <summary>
    /// Set when Login waits for the SDK sign-in; the login screen then logs in on its own.
    /// </summary>
    public bool NeedToLogin;

    public void Login(int nType)
    {
        if (!Singleton<SdkInterface>.Instance().IsLogined())
        {
            NeedToLogin = true;
            Singleton<SdkInterface>.Instance().ShowLoginView();
            return;
        }
        NeedToLogin = false;

        NCSLogin kLogin = new NCSLogin();
        Extensible.AppendValue(kLogin, 1, Game.Instance().m_iUID);
        Extensible.AppendValue(kLogin, 2, Singleton<SdkInterface>.Instance().Data.SdkUId);
        Extensible.AppendValue(kLogin, 3, nType);
        MemoryStream kRequest = new MemoryStream();
        s_kModel.Serialize(kRequest, kLogin);

        byte[] kReply = GameServer.Login(SYSServerSystem.Instance().GetSelectConnectInfo(), kRequest.ToArray());
        NSCLogin kAnswer = (NSCLogin)s_kModel.Deserialize(new MemoryStream(kReply), null, typeof(NSCLogin));
        Debug.Log("Logged in as uid " + Extensible.GetValue<int>(kAnswer, 1));

        Singleton<SYSMsgWaitSystem>.Instance().ReportEvent(2);
        Game.Instance().LoadScene(1, false, (int)Game.LOADING_TYPE.Common);
    }
}
