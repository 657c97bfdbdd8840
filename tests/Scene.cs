using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// A fresh scene and fresh settings per test, the first scene as the start builds it, and a
/// server on this machine.
/// </summary>
public static class Scene
{
    public static readonly string s_strAssets = Application.streamingAssetsPath;
    private static readonly string s_strRoot = Path.Combine(Path.GetTempPath(), "client-tests");
    public static List<string> s_kLog = new List<string>();

    public static SdkData Data { get { return Singleton<SdkInterface>.Instance().Data; } }

    public static void Reset()
    {
        Engine.Reset();
        foreach (Type kType in new Type[] { typeof(SdkInterface), typeof(ConfigSystem), typeof(UIManager), typeof(SYSMsgWaitSystem), typeof(SYSLogin), typeof(SYSServerSystem), typeof(SYSInfoSystem), typeof(AudioPlayer), typeof(CSVLoading) })
        {
            typeof(Singleton<>).MakeGenericType(kType).GetField("s_kInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
        Application.streamingAssetsPath = s_strAssets;
        if (Directory.Exists(s_strRoot))
        {
            Directory.Delete(s_strRoot, true);
        }
        Application.persistentDataPath = Path.Combine(s_strRoot, "PersistentData");
        s_kLog = new List<string>();
        Application.logMessageReceived = (strLine, strTrace, eType) => s_kLog.Add(strLine);
    }

    /// <summary>
    /// The camera, Game and the login screen, then the frames of that many seconds.
    /// </summary>
    public static UILoginReciever StartLogin(float fSeconds)
    {
        UnityEngine.Object.Instantiate(Resources.Load("UI/UI_CAMERA_Prefab"));
        new GameObject("Game").AddComponent<Game>();
        GameObject kLogin = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("UI/UI_LOGIN_Prefab"));
        Engine.Run(fSeconds);
        return kLogin.GetComponent<UILoginReciever>();
    }

    public static void Click(string strName)
    {
        GameObject.Find(strName).SendMessage("OnClick");
        Engine.Frame();
    }

    /// <summary>
    /// StreamingAssets with a server list that is LAN or not, the tips, and blank files up to
    /// nFiles.
    /// </summary>
    public static void UseAssets(bool bLan, int nFiles)
    {
        Application.streamingAssetsPath = Directory.CreateDirectory(Path.Combine(s_strRoot, Guid.NewGuid().ToString())).FullName;
        File.Copy(Path.Combine(s_strAssets, "Loading.csv"), Path.Combine(Application.streamingAssetsPath, "Loading.csv"));
        File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "ServerList.json"), File.ReadAllText(Path.Combine(s_strAssets, "ServerList.json")).Replace("true", bLan.ToString().ToLower()));
        for (int i = 2; i < nFiles; i++)
        {
            File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "Blank" + i), "");
        }
    }

    /// <summary>
    /// A server on 127.0.0.1 that answers its GETs with the replies in turn and keeps the paths
    /// asked; gives its URL.
    /// </summary>
    public static string Serve(List<string> kAsked, params string[] kReplies)
    {
        TcpListener kFree = new TcpListener(IPAddress.Loopback, 0);
        kFree.Start();
        string strURL = "http://127.0.0.1:" + ((IPEndPoint)kFree.LocalEndpoint).Port + "/";
        kFree.Stop();
        HttpListener kServer = new HttpListener();
        kServer.Prefixes.Add(strURL);
        kServer.Start();
        Task.Run(() =>
        {
            foreach (string strReply in kReplies)
            {
                HttpListenerContext kContext = kServer.GetContext();
                lock (kAsked)
                {
                    kAsked.Add(kContext.Request.RawUrl);
                }
                kContext.Response.OutputStream.Write(Encoding.UTF8.GetBytes(strReply));
                kContext.Response.Close();
            }
            kServer.Stop();
        });
        return strURL;
    }
}
