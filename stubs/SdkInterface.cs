// Stand-in for the platform sign-in SDK, a service these machines lack: it signs in at once as
// Data.Account, and prints the calls it cannot carry out. The start sets Data from its arguments.
using UnityEngine;

public enum SdkSource
{
    Default,
    SelteNor_Kakao_GooglePlay,
    iOS_25PP,
}

public enum RegionLanguage
{
    Default,
    Japanese,
    Korean,
    TraditionalChinese,
    Thailand,
    CAH_America,
}

public enum SdkExtensionMethod
{
    None,
    HideNavigationbar,
    ShowNavigationbar,
    KlKakaoRecoveryUserInfo,
    KlKakaoUnRegister,
}

public class SdkData
{
    public bool IsSdkLogined;
    public SdkSource ChannelType;
    public RegionLanguage Language;
    public int StatusCode;
    /// <summary>
    /// URL prefix of the character info service; the SDK type and account are appended.
    /// </summary>
    public string CharInfo = "";
    public bool HasLogout = true;
    public string SdkUId = "";
    public int SdkType;

    // Settings of the stand-in.
    public string Account = "player";
    public string LogURL = "";
    public bool PlayerCenterView;
    public bool LogoutInPlayerCenterView;
}

public class SdkInterface
{
    public SdkData Data = new SdkData();
    public string Version = "1.0.0";

    public bool HasPlayerCenterView()
    {
        return Data.PlayerCenterView;
    }

    public bool HasLogoutInPlayerCenterView()
    {
        return Data.LogoutInPlayerCenterView;
    }

    public void ShowLoginView()
    {
        Data.IsSdkLogined = true;
        Data.SdkUId = Data.Account;
        Debug.Log("SDK signed in as " + Data.Account);
    }

    public bool IsLogined()
    {
        return Data.IsSdkLogined;
    }

    public void Logout()
    {
        Data.IsSdkLogined = false;
        Data.SdkUId = "";
        Debug.Log("SDK signed out");
    }

    /// <summary>
    /// The Korean SDK's logout.
    /// </summary>
    public void KoreanLogout()
    {
        Logout();
    }

    public void ShowPlayerCenterView()
    {
        Debug.Log("SDK player center");
    }

    public void CallSdkMethod(SdkExtensionMethod eMethod)
    {
        Debug.Log("SDK " + eMethod);
    }
}
