// Stand-in for the prefabs that the Unity editor would hold: each builds its path's objects in
// the hierarchy and first visibility the scripts expect, with their public fields wired. A path
// with no builder here is loaded as a blank placeholder.
using UnityEngine;

public static class Prefabs
{
    public static GameObject Get(string strPath)
    {
        switch (strPath)
        {
            case "UI/UI_CAMERA_Prefab": return Camera();
            case "UI/UI_LOGIN_Prefab": return Login();
            case "UI/UI_LOADING_Prefab": return Loading();
            case "UI/UI_RemoteCard_Prefab": return RemoteCard();
            case "UI/UI_MessageBoxConfirm_Prefab": return MessageBoxConfirm();
            case "UI/UI_AGREEMENT_Prefab": return Agreement();
            case "UI/UI_CommandHelper_Prefab":
            case "UI/UI_Notice_Prefab":
                return Add<UILabel>(null, strPath.Substring(3), true).gameObject;
            default: return null;
        }
    }

    private static GameObject Child(GameObject kParent, string strName, bool bActive = true)
    {
        GameObject kObj = new GameObject(strName);
        kObj.transform.parent = kParent == null ? null : kParent.transform;
        kObj.SetActive(bActive);
        return kObj;
    }

    private static T Add<T>(GameObject kParent, string strName, bool bActive = true) where T : Component, new()
    {
        return Child(kParent, strName, bActive).AddComponent<T>();
    }

    private static GameObject Camera()
    {
        UISingleCamera kCamera = Add<UISingleCamera>(null, "UI_CAMERA_Prefab");
        kCamera.m_kCam = Add<UnityEngine.Camera>(kCamera.gameObject, "Camera");
        return kCamera.gameObject;
    }

    private static GameObject Login()
    {
        UILoginReciever k = Add<UILoginReciever>(null, "UI_LOGIN_Prefab");
        GameObject kRoot = k.gameObject;
        k.m_kTexBg = Child(kRoot, "m_kTexBg");
        k.m_kProgressBarRoot = Child(kRoot, "m_kProgressBarRoot", false);
        k.m_kProgress = Add<UISprite>(k.m_kProgressBarRoot, "m_kProgress");
        k.m_kProgressLabel = Add<UILabel>(k.m_kProgressBarRoot, "m_kProgressLabel");

        k.m_kBtns = Child(kRoot, "m_kBtns", false);
        k.m_kBtnLogin = Child(k.m_kBtns, "m_kBtnLogin");
        k.m_kBtnLogout = Child(k.m_kBtns, "m_kBtnLogout", false);
        k.m_kBtnSelectServer = Child(k.m_kBtns, "m_kBtnSelectServer");
        k.m_kBtnDebug = Child(kRoot, "m_kBtnDebug", false);
        k.m_kBtnCommand = Child(kRoot, "m_kBtnCommand", false);
        Add<UILabel>(k.m_kBtnCommand, "Label");
        k.m_kVersionNum = Add<UILabel>(kRoot, "m_kVersionNum");

        k.m_kPanelDebug = Child(kRoot, "m_kPanelDebug", false);
        Add<UILabel>(Child(k.m_kPanelDebug, "input"), "inputValue");
        k.m_kNewCharacter = Child(k.m_kPanelDebug, "m_kNewCharacter");

        k.m_kServerSelect = Add<UIServerList>(kRoot, "m_kServerpanel", false);
        k.m_kServerpanel = k.m_kServerSelect.gameObject;
        k.m_kServerSelect.m_kLogin = k;
        k.m_kServerSelect.m_kServerName = Add<UILabel>(k.m_kBtnSelectServer, "Label");
        k.m_kServerSelect.m_kPopupList = Add<UIPopupList>(k.m_kServerpanel, "m_kPopupList");
        k.m_kServerSelect.m_kBtnOK = Child(k.m_kServerpanel, "m_kBtnServerOK");

        k.m_kFxList = Child(kRoot, "m_kFxList", false);
        k.m_kFxList.AddComponent<UILoginFxController>();
        k.m_kPanelTalk = Add<UILoginTalk>(kRoot, "m_kPanelTalk", false);

        k.m_kSDKBtnKakaoLogin = Child(kRoot, "m_kSDKBtnKakaoLogin", false);
        k.m_kSDKBtnCode = Child(kRoot, "m_kSDKBtnCode", false);
        k.m_kSDKBtnJapanAgreement = Child(kRoot, "m_kSDKBtnJapanAgreement", false);
        k.m_kSDKBtnKoreanAgreement = Child(kRoot, "m_kSDKBtnKoreanAgreement", false);
        k.m_kSDKBtnFaceBook = Child(kRoot, "m_kSDKBtnFaceBook", false);
        k.m_kSDKPlayerCenter = Child(kRoot, "m_kSDKPlayerCenter", false);
        return kRoot;
    }

    private static GameObject Loading()
    {
        UILoading k = Add<UILoading>(null, "UI_LOADING_Prefab");
        GameObject kRoot = k.gameObject;
        k.m_kFullScreenCollider = Child(kRoot, "m_kFullScreenCollider");
        k.m_kObjBgCity = Child(kRoot, "m_kObjBgCity");
        k.m_kObjBgBroder = Child(kRoot, "m_kObjBgBroder");
        k.m_kObjBgBroder.AddComponent<Animation>();
        k.m_kFx02 = Child(kRoot, "m_kFx02", false);
        k.m_kFx03 = Child(kRoot, "m_kFx03", false);
        k.m_kObjPanelSP = Child(kRoot, "m_kObjPanelSP", false);
        k.m_kPanel3 = Child(kRoot, "m_kPanel3", false);

        k.m_kType2 = Add<UILoadingType2>(kRoot, "m_kType2", false);
        k.m_kType2.m_kDesc = Add<UILabel>(k.m_kType2.gameObject, "m_kDesc");
        k.m_kType2.m_kForeground = new UISprite[] { Add<UISprite>(k.m_kType2.gameObject, "m_kForeground1"), Add<UISprite>(k.m_kType2.gameObject, "m_kForeground2") };

        k.m_kPercent = Add<UILabel>(kRoot, "m_kPercent");
        k.m_kContinue = Child(kRoot, "m_kContinue", false);
        return kRoot;
    }

    private static GameObject RemoteCard()
    {
        UIRemoteCard k = Add<UIRemoteCard>(null, "UI_RemoteCard_Prefab");
        k.m_kIcon = Add<UISprite>(k.gameObject, "m_kIcon");
        k.m_kLevel = Add<UILabel>(k.gameObject, "m_kLevel");
        return k.gameObject;
    }

    private static GameObject MessageBoxConfirm()
    {
        UIMessageBoxConfirm k = Add<UIMessageBoxConfirm>(null, "UI_MessageBoxConfirm_Prefab");
        k.m_kMessage = Add<UILabel>(k.gameObject, "m_kMessage");
        k.m_kBtnOK = Child(k.gameObject, "m_kBtnConfirmOK");
        k.m_kBtnCancel = Child(k.gameObject, "m_kBtnConfirmCancel");
        return k.gameObject;
    }

    private static GameObject Agreement()
    {
        UIAgreement k = Add<UIAgreement>(null, "UI_AGREEMENT_Prefab");
        k.m_kPages = new GameObject[] { Child(k.gameObject, "EAT_Korea", false), Child(k.gameObject, "EAT_Japan", false) };
        k.m_kBtnOK = Child(k.gameObject, "m_kBtnAgreementOK");
        return k.gameObject;
    }
}
