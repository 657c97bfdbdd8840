using UnityEngine;
using System;
using System.Collections;
using System.IO;

/// <summary>
/// The game's root object, kept over level changes: initialisation reads every StreamingAssets
/// file, one a frame; LoadScene loads a level under the loading screen; OpenHelperLog shows the
/// log on screen.
/// </summary>
public class Game : MonoBehaviour
{
    public enum LOADING_TYPE
    {
        Task,
        Common,
    }

    /// <summary>
    /// Share of the loading bar reached once the level itself is in; the rest waits for the level's
    /// InitObject to be activated.
    /// </summary>
    public const float LOAD_SCENE_RATIO = 0.8f;

    private static Game s_kInstance;

    public int m_iUID;

    public bool IsUTF8StringReady { get; private set; }
    public bool IsInitialized { get; private set; }
    public float InitializationPercentage { get; private set; }
    public string InitializationDesc { get; private set; }
    /// <summary>
    /// Share of the files read, shown in the description; -1 when there is none.
    /// </summary>
    public float InitializationDescPercentage { get; private set; }
    public int LoadFileCount { get; private set; }

    private GameObject m_kLoading;
    private GameObject m_kSceneInitObject;
    private bool m_bSceneInitActivated;
    private UILabel m_kHelperLog;

    public static Game Instance()
    {
        return s_kInstance;
    }

    void Awake()
    {
        s_kInstance = this;
        DontDestroyOnLoad(gameObject);
        InitializationDesc = "";
        InitializationDescPercentage = -1;
        StartCoroutine(Initialize());
    }

    IEnumerator Initialize()
    {
        float fStartTime = Time.time;
        string[] kFiles = Directory.GetFiles(Application.streamingAssetsPath);
        Array.Sort(kFiles);
        for (int i = 0; i < kFiles.Length; i++)
        {
            string strName = Path.GetFileName(kFiles[i]);
            InitializationDesc = "Loading " + strName + " ";
            ResourceMgr.LoadText(strName);

            LoadFileCount = i + 1;
            InitializationDescPercentage = (float)LoadFileCount / kFiles.Length;
            InitializationPercentage = InitializationDescPercentage;
            yield return null;
        }

        InitializationDesc = "Preparing text";
        InitializationDescPercentage = -1;
        IsUTF8StringReady = true;
        yield return null;

        IsInitialized = true;
        SYSInfoSystem.Instance().AddClientLog(EClientLogType.ECLT_LoadingTime, string.Format("{0} files in {1:0.00} s", LoadFileCount, Time.time - fStartTime));
    }

    /// <summary>
    /// Loads the level under a loading screen of that type, which hears the level's progress through
    /// MN_LevelLoadedPercent and clears itself.
    /// </summary>
    public void LoadScene(int nLevel, bool bAutoDestroy, int nType)
    {
        m_kLoading = ResourceMgr.LoadUIResources("UI/UI_LOADING_Prefab");
        DontDestroyOnLoad(m_kLoading);

        UILoading kLoading = m_kLoading.GetComponent<UILoading>();
        if (bAutoDestroy)
        {
            kLoading.EnableAutoDestroy();
        }
        kLoading.SetType(nType);

        m_kSceneInitObject = null;
        m_bSceneInitActivated = false;
        StartCoroutine(LoadLevel(nLevel));
    }

    IEnumerator LoadLevel(int nLevel)
    {
        AsyncOperation kOperation = Application.LoadLevelAsync(nLevel);
        while (!kOperation.isDone)
        {
            MessageHelper.Broadcast<float>(MessageName.MN_LevelLoadedPercent, kOperation.progress * LOAD_SCENE_RATIO);
            yield return null;
        }

        // The level's InitObject stays hidden until the loading screen activates it.
        m_kSceneInitObject = GameObject.Find("InitObject");
        if (m_kSceneInitObject != null)
        {
            m_kSceneInitObject.SetActive(false);
        }
        MessageHelper.Broadcast<float>(MessageName.MN_LevelLoadedPercent, LOAD_SCENE_RATIO);

        while (!m_bSceneInitActivated)
        {
            yield return null;
        }
        MessageHelper.Broadcast<float>(MessageName.MN_LevelLoadedPercent, 1.0f);
    }

    public void ActivateSceneInitObject()
    {
        m_bSceneInitActivated = true;
        if (m_kSceneInitObject != null)
        {
            m_kSceneInitObject.SetActive(true);
        }
    }

    public void ClearLoadingObject()
    {
        if (m_kLoading != null)
        {
            Destroy(m_kLoading);
            m_kLoading = null;
        }
    }

    /// <summary>
    /// Opens the on-screen log once; each logged line is added to it.
    /// </summary>
    public void OpenHelperLog()
    {
        if (m_kHelperLog != null)
        {
            return;
        }

        GameObject kLog = ResourceMgr.LoadUIResources("UI/UI_CommandHelper_Prefab");
        DontDestroyOnLoad(kLog);
        m_kHelperLog = kLog.GetComponentInChildren<UILabel>();
        Application.logMessageReceived += OnLogMessage;
    }

    void OnLogMessage(string strCondition, string strStackTrace, LogType eType)
    {
        m_kHelperLog.text += strCondition + "\n";
    }
}
