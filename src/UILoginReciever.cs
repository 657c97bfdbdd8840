/*
 * Runs the login screen: it wires buttons, shows SDK buttons for the current language, and each
 * frame polls Game initialization and SDK login state to show progress and reveal login controls.
 * Update takes one of two per-frame paths, UpdateKakao when CSVUtility.IsKakao() holds and the
 * general path otherwise, and both use one-shot flags so each step runs once. When Game finishes
 * initializing, Initialized swaps the progress bar for the buttons and picks a default server.
 * OnLogin then checks the selected server's state, stores the SDK version and starts SYSLogin.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UILoginReciever : MonoBehaviour
{
    public GameObject m_kProgressBarRoot;
    public UISprite m_kProgress;
    public UILabel m_kProgressLabel;

    public GameObject m_kBtnLogin;
    public GameObject m_kBtnLogout;
    public GameObject m_kBtnSelectServer;
    public GameObject m_kBtnDebug;
    public GameObject m_kBtnCommand;

    public GameObject m_kBtns;
    public UILabel m_kVersionNum;
    public GameObject m_kTexBg;
    public GameObject m_kPanelDebug;
    public GameObject m_kNewCharacter;

    public UIServerList m_kServerSelect;
    public GameObject m_kServerpanel;

    public GameObject m_kFxList;
    public UILoginTalk m_kPanelTalk;

    public GameObject m_kSDKBtnKakaoLogin;
    public GameObject m_kSDKBtnCode;
    public GameObject m_kSDKBtnJapanAgreement;
    public GameObject m_kSDKBtnKoreanAgreement;
    public GameObject m_kSDKBtnFaceBook;
    public GameObject m_kSDKPlayerCenter;

    /// <summary>
    /// Accumulates character info across downloads; later keys overwrite earlier ones before the
    /// dictionary goes to the server list.
    /// </summary>
    private Dictionary<string, string> m_charInfo = new Dictionary<string, string>();

    private GameObject m_kAnnouncement;
    private bool m_bInitialed;
    private bool m_bLogin;
    private bool m_bUTF8Ready;
    /// <summary>
    /// Decides whether Initialized shows the effect list; InitSDKUI sets it for every language
    /// except TraditionalChinese.
    /// </summary>
    private bool m_bShowFxFlag = false;
    /// <summary>
    /// Highest load-file count already logged by CheckDownLoadInfo.
    /// </summary>
    private int m_nLoadFileCount;
    private bool m_bShowAgree;
    private bool m_bKakaoTryRecovery = false;

    /// <summary>
    /// Both capabilities are read once when the component is constructed and cached for its
    /// lifetime.
    /// </summary>
    private bool m_bSDKHasPlayerCenterView = Singleton<SdkInterface>.Instance().HasPlayerCenterView();
    private bool m_bSDKHasLogoutInPlayerCenterView = Singleton<SdkInterface>.Instance().HasLogoutInPlayerCenterView();

    void Start()
    {
        InitSDKUI();
        InitDebugBtn();

        m_kProgressBarRoot.gameObject.SetActive(true);

        UIEventListener.Get(m_kBtnLogin).onClick += OnLogin;
        UIEventListener.Get(m_kBtnLogout).onClick += OnLogout;
        UIEventListener.Get(m_kBtnSelectServer).onClick += OnShowServerList;
        UIEventListener.Get(m_kBtnCommand).onClick += OnCommand;

        // Opens the SDK login view at start only when not yet logged in and the channel is neither
        // of the two excluded ones.
        if ( Singleton<SdkInterface>.Instance().Data.IsSdkLogined == false && Singleton<SdkInterface>.Instance().Data.ChannelType != SdkSource.SelteNor_Kakao_GooglePlay && Singleton<SdkInterface>.Instance().Data.ChannelType != SdkSource.iOS_25PP)
        {
            Singleton<SdkInterface>.Instance().ShowLoginView();
        }

        // Japanese hides the logout button at start; neither Update path shows it again for that
        // language.
        if( Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.Japanese)
        {
            m_kBtnLogout.SetActive(false);
        }
        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CAH_America)
        {
            _AdjustBackgroundImage(m_kTexBg);
            AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Login, "cityBG/CreateChar", true, 1);
        }
        else
        {
            AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Login, "cityBG/CreateChar");
        }
        
    }

    /// <summary>
    /// Fits a 960×640 background to the screen. When the screen is relatively taller, scale comes
    /// from the UI camera's orthographic size; otherwise the width is the screen width at a height
    /// of 640, kept at 3:2. At 1920×1080: 1920*640/1080 truncates to 1137, and 1137*640/960 gives
    /// 758.
    /// </summary>
    private void _AdjustBackgroundImage(GameObject bg)
    {
        float whXRate = Screen.width / 960.0f;
        float whYRate = Screen.height / 640.0f;
        if (whXRate < whYRate)
        {
            //UICamera
            GameObject camera = GameObject.Find("UI_CAMERA_Prefab");
            UISingleCamera sc = camera.GetComponent<UISingleCamera>();
            bg.transform.localScale = new Vector3(960 * sc.m_kCam.orthographicSize, 640 * sc.m_kCam.orthographicSize, 1);
        }
        else
        {
            int width = (Screen.width * 640) / Screen.height;
            int height = width * 640 / 960;
            bg.transform.localScale = new Vector3(width, height, 1);
        }
    }

    /// <summary>
    /// Shows the buttons for the current SDK language and registers their handlers, sets the effect
    /// flag, and shows the IsKakao login button only when that check holds.
    /// </summary>
    private void InitSDKUI()
    {
        switch (Singleton<SdkInterface>.Instance().Data.Language)
        {
            case RegionLanguage.Japanese:
                {
                    m_kSDKBtnJapanAgreement.SetActive(true);
                    UIEventListener.Get(m_kSDKBtnJapanAgreement).onClick += OnShowAgreement;

                    m_kSDKBtnCode.SetActive(true);
                    UIEventListener.Get(m_kSDKBtnCode).onClick += OnCode;
                    m_bShowFxFlag = true;
                }
                break;
            case RegionLanguage.Korean:
                {
                    m_kSDKBtnKoreanAgreement.SetActive(true);
                    UIEventListener.Get(m_kSDKBtnKoreanAgreement).onClick += OnShowAgreement;
                    m_bShowFxFlag = true;
                }
                break;
            case RegionLanguage.TraditionalChinese:
                {
                    m_kSDKBtnFaceBook.SetActive(true);
                    UIEventListener.Get(m_kSDKBtnFaceBook).onClick += OnOpenFaceBookURL;
                }
                break;
            case RegionLanguage.Thailand:
                {
                    m_kSDKBtnCode.SetActive(true);
                    UIEventListener.Get(m_kSDKBtnCode).onClick += OnCode;
                    m_bShowFxFlag = true;
                }
                break;
            default:
                m_bShowFxFlag = true;
                break;
        }
        if (CSVUtility.IsKakao())
        {
            m_kSDKBtnKakaoLogin.SetActive(true);
            UIEventListener.Get(m_kSDKBtnKakaoLogin).onClick += OnBtnKakaoLogin;
        }
        else
        {
            m_kSDKBtnKakaoLogin.SetActive(false);
        }

        // The player-center button needs both SDK capabilities and a hidden server panel; its
        // handler is attached regardless, and OnShowPlayerCenter checks the capabilities again.
        m_kSDKPlayerCenter.SetActive(m_bSDKHasPlayerCenterView && m_bSDKHasLogoutInPlayerCenterView && m_kServerpanel.gameObject.activeSelf == false);
        UIEventListener.Get(m_kSDKPlayerCenter).onClick += OnShowPlayerCenter;
    }

    private void InitDebugBtn()
    {
        // Debug and command buttons exist only while SYSServerSystem reports a LAN connection.
        if (SYSServerSystem.Instance().BeConnectLan)
        {
            m_kBtnDebug.SetActive(true);
            UIEventListener.Get(m_kNewCharacter).onClick += OnResetUserID;
            UIEventListener.Get(m_kBtnDebug).onClick += OnDebug;

            m_kBtnCommand.SetActive(true);
            bool bFlag = Singleton<ConfigSystem>.Instance().GetBool(ConfigSystem.ConfigType.CommandHelper_Flag);
            UILabel kHelpLabel = m_kBtnCommand.GetComponentInChildren<UILabel>();
            if (kHelpLabel != null)
            {
                // Label shows the stored flag state.
                kHelpLabel.text = bFlag ? "Help off" : "Help on";
            }
        }
        else
        {
            m_kBtnDebug.SetActive(false);
            m_kBtnCommand.SetActive(false);
        }
    }

    void OnDestroy()
    {
        // Stops the login music started in Start.
        AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_Login);
    }

    /// <summary>
    /// Per-frame path for the IsKakao build; each block has its own guard flag so it fires once,
    /// and the agreement is requested whenever StatusCode is nonzero, with no version check.
    /// </summary>
    private void UpdateKakao()
    {
        if (m_bShowAgree == false && Game.Instance().IsUTF8StringReady)
        {
            if (Singleton<SdkInterface>.Instance().Data.StatusCode != 0)
            {
                OnShowAgreement(this.gameObject);
            }

            m_bShowAgree = true;
        }

        if (m_bUTF8Ready == false && Game.Instance().IsUTF8StringReady && Singleton<SdkInterface>.Instance().Data.IsSdkLogined)
        {
            // Unlike the general path, the announcement object is kept and its load also waits for
            // an SDK login.
            m_kAnnouncement = ResourceMgr.LoadUIResources("UI/UI_ANN_Prefab");
            m_bUTF8Ready = true;
        }

        if (_IsLogin() && m_bLogin == false)
        {
            {
                if (false == string.IsNullOrEmpty(Singleton<SdkInterface>.Instance().Data.CharInfo))
                {
                    StartCoroutine(DownLoadCharInfo());
                }
            }


            m_bLogin = true;
        }

        if (!Game.Instance().IsInitialized)
        {
            m_kProgress.fillAmount = Game.Instance().InitializationPercentage;
            m_kProgressLabel.text = Game.Instance().InitializationDesc;

            CheckDownLoadInfo();
            if (Game.Instance().InitializationDescPercentage >= 0)
            {
                m_kProgressLabel.text = Game.Instance().InitializationDesc +
                string.Format("{0:0.##}", Mathf.RoundToInt(Game.Instance().InitializationDescPercentage * 100f)) + "%";
            }
        }

        // This path keeps the logout button hidden on every frame.
        if (m_kBtnLogout != null)
        {
            if (true == m_kBtnLogout.activeSelf)
            {
                m_kBtnLogout.SetActive(false);
            }
        }

        // StatusCode 1 raises the recovery prompt once; OK asks the SDK to recover the account and
        // Cancel unregisters it.
        if (!m_bKakaoTryRecovery && Singleton<SdkInterface>.Instance().Data.StatusCode == 1)
        {
            m_bKakaoTryRecovery = true;
            Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_KAKAO_RECOVERY, OnSelectReqOk, OnSelectReqCancel);
        }

        // The IsKakao login button tracks SDK login: hidden while logged in, shown otherwise.
        if (Singleton<SdkInterface>.Instance().IsLogined() && m_kSDKBtnKakaoLogin.activeSelf)
        {
            m_kSDKBtnKakaoLogin.SetActive(false);
        }
        else if (!Singleton<SdkInterface>.Instance().IsLogined() && !m_kSDKBtnKakaoLogin.activeSelf)
        {
            m_kSDKBtnKakaoLogin.SetActive(true);
        }

        // The login button appears only after initialization and while the SDK is logged in, and
        // hides again if either stops holding.
        if (m_bInitialed && Singleton<SdkInterface>.Instance().IsLogined() && m_kBtnLogin.activeSelf == false)
        {
            m_kPanelTalk.SetEndFlag(true);
            m_kBtnLogin.SetActive(true);
        }
        else if (!m_bInitialed || !Singleton<SdkInterface>.Instance().IsLogined())
        {
            if (m_kBtnLogin.activeSelf)
                m_kBtnLogin.SetActive(false);
        }

        // Setting the flag first keeps Initialized to one call even though it sets the flag
        // itself.
        if (Game.Instance().IsInitialized && m_bInitialed == false)
        {
            m_bInitialed = true;
            Initialized();
        }
    }

    private void OnSelectReqOk()
    {
        Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.KlKakaoRecoveryUserInfo);
    }

    private void OnSelectReqCancel()
    {
        Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.KlKakaoUnRegister);
    }

    void Update()
    {
        // The IsKakao path replaces the rest of Update entirely.
        if (CSVUtility.IsKakao())
        {
            UpdateKakao();
            return;
        }

        // The agreement opens only for Korean with a nonzero StatusCode, and only when the stored
        // Account_Version is empty or differs from the current SDK version; OnLogin stores that
        // version, so it shows once per version.
        if (m_bShowAgree == false && Game.Instance().IsUTF8StringReady)
        {
            if (Singleton<SdkInterface>.Instance().Data.StatusCode != 0)
            {
                string strCurrent = Singleton<SdkInterface>.Instance().Version;
                string strChecked = Singleton<ConfigSystem>.Instance().GetString(ConfigSystem.ConfigType.Account_Version);
                if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.Korean)
                {
                    if (strCurrent != strChecked || strChecked == string.Empty)
                    {
                        OnShowAgreement(this.gameObject);
                    }
                }
            }

            m_bShowAgree = true;
        }

        if (m_bUTF8Ready == false && Game.Instance().IsUTF8StringReady)
        {
            ResourceMgr.LoadUIResources("UI/UI_ANN_Prefab");

            m_kVersionNum.text = ConstString.UI_Login_Version + Singleton<SdkInterface>.Instance().Version;
            m_bUTF8Ready = true;
        }

        if (_IsLogin() && m_bLogin == false)
        {
            {
                if (false == string.IsNullOrEmpty(Singleton<SdkInterface>.Instance().Data.CharInfo))
                {
                    StartCoroutine(DownLoadCharInfo());
                }
            }


            m_bLogin = true;
        }

        // Outside Japanese, the logout button hides once the SDK logs out and, on login, shows
        // only if the SDK reports HasLogout.
        if (Singleton<SdkInterface>.Instance().Data.Language != RegionLanguage.Japanese)
        {
            if (m_kBtnLogout.activeSelf && !Singleton<SdkInterface>.Instance().IsLogined())
            {
                m_kBtnLogout.SetActive(Singleton<SdkInterface>.Instance().Data.HasLogout & false);
            }

            if (!m_kBtnLogout.activeSelf && Singleton<SdkInterface>.Instance().IsLogined())
            {
                m_kBtnLogout.SetActive(Singleton<SdkInterface>.Instance().Data.HasLogout & true);
            }
        }

        // Runs after the block above, so CAH_America keeps the logout button hidden every frame.
        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CAH_America)
        {
            m_kBtnLogout.SetActive(false);
        }

        if (!Game.Instance().IsInitialized)
        {
            m_kProgress.fillAmount = Game.Instance().InitializationPercentage;
            m_kProgressLabel.text = Game.Instance().InitializationDesc;

            CheckDownLoadInfo();
            // A negative InitializationDescPercentage means no percent suffix; 0.456 becomes
            // RoundToInt(45.6) = 46 and the label ends in 46%.
            if (Game.Instance().InitializationDescPercentage >= 0)
            {
                m_kProgressLabel.text = Game.Instance().InitializationDesc +
                string.Format("{0:0.##}", Mathf.RoundToInt(Game.Instance().InitializationDescPercentage * 100f)) + "%";
            }
        }
        else
        {
            if (m_bInitialed == false)
            {
                Initialized();
            }

            // Once initialized, a logged-in SDK triggers Login(0) on every frame that SYSLogin
            // still reports NeedToLogin.
            if (Singleton<SdkInterface>.Instance().IsLogined() && Singleton<SYSLogin>.Instance().NeedToLogin)
            {
                Singleton<SYSLogin>.Instance().Login(0);
            }
        }
    }

    public void StartTalk()
    {
        m_kPanelTalk.StartTalk();
    }

    /// <summary>
    /// Reached from both Update paths once Game is initialized; it hides the progress bar, shows
    /// the buttons and effect list, selects the default server and sends the loading-time log.
    /// </summary>
    private void Initialized()
    {
        m_bInitialed = true;

        m_kProgressBarRoot.SetActive(false);
        m_kBtns.SetActive(true);

        m_kPanelTalk.SetEndFlag(true);

        m_kFxList.SetActive(m_bShowFxFlag);
        m_kServerSelect.SetDefaultServer();
        ShowBtnServer(true);

        StartCoroutine(SendLogToPHP(EClientLogType.ECLT_LoadingTime));
    }

    public void ShowBtnServer(bool flag)
    {
        m_kBtnSelectServer.SetActive(flag);
    }

    void OnLogin(GameObject go)
    {
        // Taps before initialization are ignored.
        if (false == m_bInitialed)
        {
            return;
        }

        // Must run before Login: a debug-panel value that fails to parse sets Game's m_iUID to 0.
        setUIDFromDebugPanel();

        // 루트 점검이면 아예 실행을 막으며 UI를 보여준다
        Dictionary<string, int> kServerState = SYSServerSystem.Instance().GetServerState();
        ConnectInfo kSelected = SYSServerSystem.Instance().GetSelectConnectInfo();
        // MantainanceChange 문자열을 숫자로 처리해서 3이면 루트 점미 중 에러코드 분류로
        if (true == kServerState.ContainsKey(kSelected.m_iGameServerID.ToString())) 
        {
            if (3 == kServerState[kSelected.m_iGameServerID.ToString()])
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.NetMaintenance);
                return;
            }
        }

        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForEvent(2, 0.0f, 15.0f);
        string strCurrent = Singleton<SdkInterface>.Instance().Version;
        // This stored version is what Update compares against before showing the Korean agreement
        // again.
        Singleton<ConfigSystem>.Instance().SetString(ConfigSystem.ConfigType.Account_Version, strCurrent);

        Singleton<SYSLogin>.Instance().Login(0);
    }

    void OnLogout(GameObject go)
    {
        // Korean uses its own logout call whether or not HasLogout is set; other languages log out
        // only with HasLogout.
        if (Singleton<SdkInterface>.Instance().IsLogined())
        {
            if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.Korean)
            {
                Singleton<SdkInterface>.Instance().KoreanLogout();
            }
            else if (Singleton<SdkInterface>.Instance().Data.HasLogout)
            {
                Singleton<SdkInterface>.Instance().Logout();
            }
        }
    }

    void OnSelectionChange(string selectedItemName)
    {
        Debug.Log("OnSelect" + selectedItemName);
        List<ConnectInfo> connList = SYSServerSystem.Instance().GetNewConnectList();
        for (int i = 0; i < connList.Count; i++)
        {
            ConnectInfo connInfo = connList[i];
            // No break, so with duplicate names the last matching index stays selected.
            if (selectedItemName == connInfo.m_strConnectName)
            {
                SYSServerSystem.Instance().SetSelectConnectInfo(i);
            }
        }
    }

    public void OnChooseServerClick(bool bActive)
    {
        // Skips the change only on that channel while the SDK is not logged in.
        if ((Singleton<SdkInterface>.Instance().Data.ChannelType == SdkSource.SelteNor_Kakao_GooglePlay && Singleton<SdkInterface>.Instance().Data.IsSdkLogined == false) == false)
        {
            m_kBtnLogin.SetActive(bActive);
        }
    }

    /// <summary>
    /// A non-empty SDK user id counts as logged in here, independent of IsLogined().
    /// </summary>
    bool _IsLogin()
    {
        string strsdkuid = Singleton<SdkInterface>.Instance().Data.SdkUId;
        if (strsdkuid == null || strsdkuid.Length < 1)
        {
            return false;
        }

        return true;
    }

    void OnShowServerList(GameObject kGo)
    {
        // Hides the server button while the list is open; Initialized shows it through
        // ShowBtnServer(true).
        ShowBtnServer(false);
        m_kServerSelect.InitUI();
    }

    void OnCommand(GameObject kGo)
    { 
        // Flips the stored flag; turning it on (old value false) also opens the helper log, and
        // the label then reads Help off.
        bool bFlag = Singleton<ConfigSystem>.Instance().GetBool(ConfigSystem.ConfigType.CommandHelper_Flag);
        Singleton<ConfigSystem>.Instance().SetBool(ConfigSystem.ConfigType.CommandHelper_Flag, !bFlag);
        
        if( bFlag == false )
        {
            Game.Instance().OpenHelperLog();
        }

        UILabel kHelpLabel = m_kBtnCommand.GetComponentInChildren<UILabel>();
        if (kHelpLabel != null)
        {
            kHelpLabel.text = !bFlag ? "Help off" : "Help on";
        }
        
        m_kPanelDebug.SetActive(false);
    }

    void CheckDownLoadInfo()
    {
        int nCheck = Game.Instance().LoadFileCount;
        // Logs each new multiple of 10 once: a count of 30 sends "3", 35 sends nothing, and 0 is
        // skipped since it is not above the stored 0.
        if (nCheck % 10 == 0 && m_nLoadFileCount < nCheck)
        {
            m_nLoadFileCount = nCheck;
            SYSInfoSystem.Instance().AddClientLog(EClientLogType.ECLT_DownLoad, (nCheck / 10).ToString());
            StartCoroutine(SendLogToPHP(EClientLogType.ECLT_DownLoad));
        }
    }

    IEnumerator DownLoadCharInfo()
    {
        int nSDKType = (int)Singleton<SdkInterface>.Instance().Data.SdkType;
        string strSDKUid = Singleton<SdkInterface>.Instance().Data.SdkUId;
        string strSDKCharInfo = Singleton<SdkInterface>.Instance().Data.CharInfo;
        // The CharInfo value is a URL prefix that the SDK type number and account id are appended
        // to.
        string url = strSDKCharInfo + nSDKType.ToString() + "&account=" + strSDKUid;
        WWW www = new WWW(url);
        yield return www;
        string content = www.text;
        www.Dispose();
        // An empty response ends the coroutine without touching the server list.
        if (content == string.Empty)
        {
            yield break;
        }

        // Parsed as a flat string-to-string object; a null result skips the merge but still
        // refreshes the server list with what was kept.
        Dictionary<string, string> tmpCharInfo = LitJson.JsonMapper.ToObject<Dictionary<string, string>>(content);
        if (tmpCharInfo != null)
        {
            foreach (KeyValuePair<string, string> kPair in tmpCharInfo)
            {
                m_charInfo[kPair.Key] = kPair.Value;
            }
        }
        m_kServerSelect.InitCharInfo(m_charInfo);
    }

    IEnumerator SendLogToPHP(EClientLogType eType)
    {
        string url = SYSInfoSystem.Instance().GetClientLogURL(eType);
        if (!string.IsNullOrEmpty(url))
        {
            // Spaces become * before the request; the response body is ignored.
            url = url.Replace(" ", "*");
            WWW www = new WWW(url);
            yield return www;
            www.Dispose();
        }
    }

    void OnDebug(GameObject kGo)
    {
        m_kPanelDebug.SetActive(true);

        UILabel kHelpLabel = m_kBtnCommand.GetComponentInChildren<UILabel>();
        if (kHelpLabel != null)
        {
            bool bFlag = Singleton<ConfigSystem>.Instance().GetBool(ConfigSystem.ConfigType.CommandHelper_Flag);
            kHelpLabel.text = bFlag ? "Help off" : "Help on";
        }
    }

    void genRandomDeviceID()
    {
        Singleton<ConfigSystem>.Instance().SetString(ConfigSystem.ConfigType.Account_DeviceID, System.Guid.NewGuid().ToString());
    }

    string getDeviceID()
    {
        // A device id is generated once when none is stored, then reused.
        if (Singleton<ConfigSystem>.Instance().GetString(ConfigSystem.ConfigType.Account_DeviceID).Length < 1)
        {
            genRandomDeviceID();
        }

        return Singleton<ConfigSystem>.Instance().GetString(ConfigSystem.ConfigType.Account_DeviceID);
    }

    void OnResetUserID(GameObject kGo)
    {
        genRandomDeviceID();
    }

    void setUIDFromDebugPanel()
    {
        // Expects a child at input/inputValue carrying a UILabel.
        GameObject kPanelInput = m_kPanelDebug.transform.Find("input/inputValue").gameObject;
        UILabel kInputLabel = kPanelInput.GetComponent<UILabel>();

        int.TryParse(kInputLabel.text, out Game.Instance().m_iUID);
    }

    void OnCode(GameObject kgo)
    {
        ResourceMgr.LoadUIResources("UI/UI_Inherit_Input_Prefab");
    }

    void OnOpenFaceBookURL(GameObject kgo)
    {
        // Opens a fixed external page in the system browser.
        Application.OpenURL("https://www.facebook.com/examplegame?fref=ts");
    }
    void OnShowAgreement(GameObject kGo)
    {
        // Only Japanese and Korean reach the prefab load; any other language returns first.
        if (Singleton<SdkInterface>.Instance().Data.Language != RegionLanguage.Japanese && Singleton<SdkInterface>.Instance().Data.Language != RegionLanguage.Korean)
        {
            return;
        }

        GameObject kAgreement = ResourceMgr.LoadUIResources("UI/UI_AGREEMENT_Prefab");

        if (kAgreement != null)
        {
            switch (Singleton<SdkInterface>.Instance().Data.Language)
            {
                case RegionLanguage.Korean:
                    kAgreement.GetComponent<UIAgreement>().OnSelectAgreementType(EAgreementType.EAT_Korea);
                    break;
                case RegionLanguage.Japanese:
                    kAgreement.GetComponent<UIAgreement>().OnSelectAgreementType(EAgreementType.EAT_Japan);
                    break;
            }
        }
    }
    void OnBtnKakaoLogin(GameObject go)
    {
        Singleton<SdkInterface>.Instance().ShowLoginView();
    }

    void OnShowPlayerCenter(GameObject kGo)
    {
        // Re-checks the cached capabilities because the click handler is attached even when the
        // button starts hidden.
        if (m_bSDKHasPlayerCenterView && m_bSDKHasLogoutInPlayerCenterView)
        {
            Singleton<SdkInterface>.Instance().ShowPlayerCenterView();
        }        
    }
}
