/*
 * Starts the login prefab on engine frames and drives it by clicks, SendMessage and Scene.Data
 * switches, checking the buttons, server choice, SDK and region extras it shows. Requests the
 * screen makes are caught by Scene.Serve, which records each raw path. Log lines caught by
 * Scene.Reset's hook show which logins were sent. Each test starts from Scene.Reset, and tests
 * that loop over cases reset again inside the loop.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The login screen's jobs, through its prefab, Game and the engine's frames.
/// </summary>
public class LoginTests
{
    public LoginTests()
    {
        Scene.Reset();
    }

    /// <summary>
    /// GameObject.Find only finds active objects, so a hidden button counts as not shown.
    /// </summary>
    private static bool Shown(string strName)
    {
        return GameObject.Find(strName) != null;
    }

    private static string Text(string strName)
    {
        return GameObject.Find(strName).GetComponent<UILabel>().text;
    }

    [Fact]
    public void StartUpFollowsInitialisationThenShowsTheButtonsAndSendsTheLoadingTime()
    {
        List<string> kAsked = new List<string>();
        // One empty reply, so only one log request can be answered.
        Scene.Data.LogURL = Scene.Serve(kAsked, "");

        // Stopping after 0.05 s catches the start-up halfway, at 50% of Loading.csv, before the
        // buttons appear.
        UILoginReciever kLogin = Scene.StartLogin(0.05f);
        Assert.Equal(0.5f, kLogin.m_kProgress.fillAmount);
        Assert.Equal("Loading Loading.csv 50%", Text("m_kProgressLabel"));
        Assert.False(Shown("m_kBtnLogin"));

        Engine.Run(0.2f);
        Assert.False(Shown("m_kProgressBarRoot"));
        Assert.True(Shown("m_kBtnLogin") && Shown("UI_ANN_Prefab"));
        Assert.Equal("North", kLogin.m_kServerSelect.m_kServerName.text);
        Assert.Equal("Version 1.0.0", Text("m_kVersionNum"));
        AudioSource kMusic = GameObject.Find("AudioPlayer").GetComponent<AudioSource>();
        Assert.True(kMusic.isPlaying && !kMusic.loop);
        Assert.Equal("Audio/cityBG/CreateChar", kMusic.clip.name);
        // Assert.Single shows start-up sends exactly one log request, carrying the file count of
        // the default streaming assets.
        Assert.StartsWith("/?type=0&log=2*files*in*", Assert.Single(kAsked));
    }

    [Fact]
    public void LoginSendsTheAccountAndLoadsTheLevelUnlessTheServerIsInMaintenance()
    {
        Scene.StartLogin(0.25f);
        // In the server list East, West and North are entries 0, 1 and 2; East is in maintenance,
        // so the click only shows a notice.
        SYSServerSystem.Instance().SetSelectConnectInfo(0);
        Scene.Click("m_kBtnLogin");
        Assert.Equal(ConstString.NetMaintenance, Text("UI_Notice_Prefab"));
        // No line starting with "Server" means no login went out.
        Assert.DoesNotContain(Scene.s_kLog, s => s.StartsWith("Server"));

        SYSServerSystem.Instance().SetSelectConnectInfo(2);
        Scene.Click("m_kBtnLogin");
        Assert.Contains("Server North: login of player (uid 0, type 0)", Scene.s_kLog);
        // A login saves the client version as the account version, which the Korean agreement
        // check compares with.
        Assert.Equal("1.0.0", Singleton<ConfigSystem>.Instance().GetString(ConfigSystem.ConfigType.Account_Version));
        Engine.Run(0.5f);
        Assert.True(Shown("UI_LOADING_Prefab") && !Shown("UI_LOGIN_Prefab"));
        // Leaving the login screen stops its music.
        Assert.False(GameObject.Find("AudioPlayer").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void On25PPLoginOpensTheSdkViewAndThenLogsInOnItsOwn()
    {
        // With this channel the first login click opens the SDK view and signs in, and the login
        // then follows with no second click.
        Scene.Data.ChannelType = SdkSource.iOS_25PP;
        Scene.StartLogin(0.25f);
        Assert.False(Scene.Data.IsSdkLogined);

        Scene.Click("m_kBtnLogin");
        Assert.True(Scene.Data.IsSdkLogined);
        Assert.False(Singleton<SYSLogin>.Instance().NeedToLogin);
        Assert.Contains("Server North: login of player (uid 0, type 0)", Scene.s_kLog);
    }

    [Fact]
    public void SdkAccountButtonsFollowTheSignIn()
    {
        // Chained assignment sets both flags.
        Scene.Data.PlayerCenterView = Scene.Data.LogoutInPlayerCenterView = true;
        Scene.StartLogin(0.25f);
        Assert.True(Scene.Data.IsSdkLogined && Shown("m_kBtnLogout"));
        Scene.Click("m_kSDKPlayerCenter");
        Assert.Contains("SDK player center", Scene.s_kLog);

        Scene.Click("m_kBtnLogout");
        Engine.Frame();
        Assert.False(Scene.Data.IsSdkLogined || Shown("m_kBtnLogout"));

        foreach (RegionLanguage eLanguage in new RegionLanguage[] { RegionLanguage.Korean, RegionLanguage.Japanese, RegionLanguage.CAH_America })
        {
            // Each language starts a new scene so an earlier sign-out cannot carry over.
            Scene.Reset();
            Scene.Data.Language = eLanguage;
            Scene.Data.HasLogout = false;
            Scene.StartLogin(0.25f);
            Assert.False(Shown("m_kBtnLogout") || Shown("m_kSDKPlayerCenter"));
            // The logout button is hidden here, so OnLogout is sent to the prefab directly.
            GameObject.Find("UI_LOGIN_Prefab").SendMessage("OnLogout", null);
            // Only the Korean SDK signs out without HasLogout, through KoreanLogout.
            Assert.Equal(eLanguage != RegionLanguage.Korean, Scene.Data.IsSdkLogined);
        }
    }

    [Fact]
    public void KakaoSignsInByItsButtonAndAsksOnceToRecoverTheAccount()
    {
        foreach (string strAnswer in new string[] { "m_kBtnConfirmOK", "m_kBtnConfirmCancel" })
        {
            Scene.Reset();
            Scene.Data.ChannelType = SdkSource.SelteNor_Kakao_GooglePlay;
            // A status code of 1 makes the SDK login open the account recovery question.
            Scene.Data.StatusCode = 1;
            Scene.StartLogin(0.25f);
            Assert.True(Shown("m_kSDKBtnKakaoLogin") && !Shown("m_kBtnLogin"));
            Assert.Equal(ConstString.UI_KAKAO_RECOVERY, Text("m_kMessage"));

            Scene.Click(strAnswer);
            // OK recovers the account and Cancel unregisters it; either way the next sign-in does
            // not ask again.
            Assert.Contains(strAnswer.EndsWith("OK") ? "SDK KlKakaoRecoveryUserInfo" : "SDK KlKakaoUnRegister", Scene.s_kLog);
            Scene.Click("m_kSDKBtnKakaoLogin");
            Engine.Frame();
            Assert.True(Shown("m_kBtnLogin") && !Shown("m_kSDKBtnKakaoLogin") && !Shown("m_kMessage"));
        }
    }

    [Fact]
    public void ChoosingAServerSelectsItAndGivesTheButtonsBack()
    {
        UILoginReciever kLogin = Scene.StartLogin(0.25f);
        Scene.Click("m_kBtnSelectServer");
        Assert.False(Shown("m_kBtnLogin") || Shown("m_kBtnSelectServer"));
        UIPopupList kList = Object.FindObjectOfType<UIPopupList>();
        // The popup lists the servers in list order, with North selected by default.
        Assert.Equal(new string[] { "East", "West", "North" }, kList.items);

        kList.selection = "West";
        Scene.Click("m_kBtnServerOK");
        Assert.Equal("West", SYSServerSystem.Instance().GetSelectConnectInfo().m_strConnectName);
        Assert.Equal("West", kLogin.m_kServerSelect.m_kServerName.text);
        Assert.True(Shown("m_kBtnLogin") && Shown("m_kBtnSelectServer") && !Shown("m_kServerpanel"));
    }

    [Fact]
    public void CharacterInfoShowsInTheServerListAndAnEmptyReplyChangesNothing()
    {
        foreach (string strReply in new string[] { "{\"3\": \"Hero\"}", "" })
        {
            Scene.Reset();
            List<string> kAsked = new List<string>();
            // The reply's JSON key "3" names a character that is appended to the server name; an
            // empty reply leaves "North".
            Scene.Data.CharInfo = Scene.Serve(kAsked, strReply) + "char?type=";
            Scene.Data.SdkType = 7;
            UILoginReciever kLogin = Scene.StartLogin(0.25f);
            // The request path is CharInfo with SdkType 7 and the account appended.
            Assert.Equal("/char?type=7&account=player", Assert.Single(kAsked));
            Assert.Equal(strReply == "" ? "North" : "North Hero", kLogin.m_kServerSelect.m_kServerName.text);
        }
    }

    [Fact]
    public void DebugToolsOnALanList()
    {
        Scene.StartLogin(0.25f);
        Scene.Click("m_kBtnDebug");
        GameObject.Find("inputValue").GetComponent<UILabel>().text = "not a number";
        // The UID is set to 5 first so a result of 0 shows that text that is not a number resets
        // it.
        Game.Instance().m_iUID = 5;
        SYSServerSystem.Instance().SetSelectConnectInfo(0);
        Scene.Click("m_kBtnLogin");
        Assert.Equal(0, Game.Instance().m_iUID);

        Singleton<ConfigSystem>.Instance().SetString(ConfigSystem.ConfigType.Account_DeviceID, "device");
        // New character replaces the saved device ID with a new, non-empty one.
        Scene.Click("m_kNewCharacter");
        string strDeviceID = Singleton<ConfigSystem>.Instance().GetString(ConfigSystem.ConfigType.Account_DeviceID);
        Assert.True(strDeviceID.Length > 0 && strDeviceID != "device");

        // The first click turns the command helper on and closes the debug panel; the button then
        // reads "Help off".
        Scene.Click("m_kBtnCommand");
        Assert.True(Singleton<ConfigSystem>.Instance().GetBool(ConfigSystem.ConfigType.CommandHelper_Flag));
        Assert.Equal("Help off", Text("Label"));
        Assert.False(Shown("m_kPanelDebug"));
        // Debug output now appears in the helper's label.
        Debug.Log("logged");
        Assert.Contains("logged", Text("UI_CommandHelper_Prefab"));
        Scene.Click("m_kBtnCommand");
        Assert.Equal("Help on", Text("Label"));

        SYSServerSystem.Instance().SetSelectConnectInfo(1);
        Scene.Click("m_kBtnDebug");
        GameObject.Find("inputValue").GetComponent<UILabel>().text = "42";
        Scene.Click("m_kBtnLogin");
        // A numeric input becomes the UID sent with the login, here 42 on West.
        Assert.Contains("Server West: login of player (uid 42, type 0)", Scene.s_kLog);
    }

    [Fact]
    public void DebugToolsStayHiddenOffLanAndEachTenthFileSendsOneDownloadEntry()
    {
        List<string> kAsked = new List<string>();
        // Three empty replies: two download entries and the log request.
        Scene.Data.LogURL = Scene.Serve(kAsked, "", "", "");
        // UseAssets(false, 20) turns the server list away from LAN and writes Loading.csv,
        // ServerList.json and 18 blank files, 20 in all.
        Scene.UseAssets(false, 20);
        // 1.5 s of frames gives the 20 files time to load before the checks.
        Scene.StartLogin(1.5f);
        Assert.True(Shown("m_kBtnLogin") && !Shown("m_kBtnDebug") && !Shown("m_kBtnCommand"));
        // With 20 files, the tenth and twentieth each send one entry, log=1 and log=2, before the
        // log request with the total.
        Assert.Equal(new string[] { "/?type=1&log=1", "/?type=1&log=2" }, kAsked.GetRange(0, 2));
        Assert.StartsWith("/?type=0&log=20*files", kAsked[2]);
    }

    [Fact]
    public void RegionExtras()
    {
        Scene.Data.Language = RegionLanguage.Japanese;
        Scene.StartLogin(0.25f);
        Assert.True(Shown("m_kSDKBtnCode") && !Shown("m_kBtnLogout") && !Shown("m_kSDKBtnFaceBook"));
        Scene.Click("m_kSDKBtnJapanAgreement");
        Assert.True(Shown("EAT_Japan") && !Shown("EAT_Korea"));
        Scene.Click("m_kBtnAgreementOK");
        Scene.Click("m_kSDKBtnCode");
        Assert.True(Shown("UI_Inherit_Input_Prefab") && !Shown("UI_AGREEMENT_Prefab"));

        // Korea opens the agreement on its own while the saved version differs or is empty.
        foreach (string strSaved in new string[] { "", "0.9", "1.0.0" })
        {
            Scene.Reset();
            Scene.Data.Language = RegionLanguage.Korean;
            Scene.Data.StatusCode = 2;
            // The client version is 1.0.0, so only an empty or different saved version makes the
            // agreement open on its own.
            Singleton<ConfigSystem>.Instance().SetString(ConfigSystem.ConfigType.Account_Version, strSaved);
            Scene.StartLogin(0.25f);
            Assert.True(Shown("m_kSDKBtnKoreanAgreement") && !Shown("m_kSDKBtnCode"));
            Assert.Equal(strSaved != "1.0.0", Shown("EAT_Korea"));
        }

        Scene.Reset();
        Scene.Data.Language = RegionLanguage.TraditionalChinese;
        Scene.StartLogin(0.25f);
        // The button opens a page whose URL is written to the log.
        Scene.Click("m_kSDKBtnFaceBook");
        Assert.Contains("OpenURL https://www.facebook.com/examplegame?fref=ts", Scene.s_kLog);

        Scene.Reset();
        Scene.Data.Language = RegionLanguage.Thailand;
        Scene.StartLogin(0.25f);
        Assert.True(Shown("m_kSDKBtnCode") && !Shown("m_kSDKBtnJapanAgreement"));

        // America scales the background: by the camera below 3:2, to 640-high units above it.
        foreach (int nWidth in new int[] { 960, 1920 })
        {
            Scene.Reset();
            Scene.Data.Language = RegionLanguage.CAH_America;
            Screen.width = nWidth;
            Screen.height = nWidth == 960 ? 720 : 1080;
            UILoginReciever kLogin = Scene.StartLogin(0.25f);
            // 960 / 720 ≈ 1.333 is below 1.5, giving 960 by 640. 1920 / 1080 ≈ 1.778 gives 640 ×
            // 1.778 ≈ 1137.8, expected as 1137, and 1137 / 1.5 = 758.
            Assert.Equal(nWidth == 960 ? 960 : 1137, kLogin.m_kTexBg.transform.localScale.x);
            Assert.Equal(nWidth == 960 ? 640 : 758, kLogin.m_kTexBg.transform.localScale.y);
            // America loops its login music, unlike the default start-up, where it plays once.
            Assert.True(GameObject.Find("AudioPlayer").GetComponent<AudioSource>().loop);
        }
    }
}
