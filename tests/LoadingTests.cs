/*
 * Drives the loading screen on engine frames through Game.LoadScene and checks what each loading
 * type shows, how its label follows progress and when the screen removes itself. It also checks
 * the scale of the login effects. Each test starts from Scene.Reset, and Load builds Game before
 * it starts scene 1.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The loading screen through Game.LoadScene, and the login effects, with the engine's frames.
/// </summary>
public class LoadingTests
{
    public LoadingTests()
    {
        Scene.Reset();
    }

    /// <summary>
    /// Game gets 0.2 s of frames before LoadScene is called, and the screen is found afterwards by
    /// its type.
    /// </summary>
    private static UILoading Load(bool bAutoDestroy, Game.LOADING_TYPE eType)
    {
        new GameObject("Game").AddComponent<Game>();
        Engine.Run(0.2f);
        Game.Instance().LoadScene(1, bAutoDestroy, (int)eType);
        return Object.FindObjectOfType<UILoading>();
    }

    [Fact]
    public void CommonLoadingFollowsTheLevelThenClosesAndClearsItself()
    {
        UILoading k = Load(false, Game.LOADING_TYPE.Common);
        Assert.True(k.m_kFx02.activeSelf && k.m_kObjPanelSP.activeSelf && !k.m_kType2.gameObject.activeSelf);
        Assert.Equal(12.0f, k.m_kPercent.transform.localPosition.y);
        Engine.Run(0.1f);
        Assert.Equal("Loading... 20%", k.m_kPercent.text);

        // The scene stage waits for the 1.5 s from SetType.
        Engine.Run(1.2f);
        // Timed from LoadScene, 0.1 + 1.2 = 1.3 s is short of 1.5 s, so InitObject is absent; 0.3
        // s more makes 1.6 s.
        Assert.Null(GameObject.Find("InitObject"));
        Engine.Run(0.3f);
        Assert.NotNull(GameObject.Find("InitObject"));

        Engine.Run(0.6f);
        Assert.Equal("Loading... 100%", k.m_kPercent.text);
        Assert.True(k.m_kFx03.activeSelf && !k.m_kFx02.activeSelf && !k.m_kObjBgCity.activeSelf);
        Assert.Equal(1.2f, k.m_kObjBgBroder.GetComponent<Animation>().speed);
        Assert.True(k.m_kObjBgBroder.GetComponent<Animation>().isPlaying);
        Engine.Run(0.5f);
        Assert.Null(GameObject.Find("UI_LOADING_Prefab"));
    }

    [Fact]
    public void TaskLoadingShowsATipAndClearsOnAClickOnlyAtFullProgress()
    {
        UILoading k = Load(false, Game.LOADING_TYPE.Task);
        Assert.True(k.m_kType2.gameObject.activeSelf && k.m_kPanel3.activeSelf && !k.m_kObjPanelSP.activeSelf);
        UIRemoteCard kCard = k.m_kType2.gameObject.GetComponentInChildren<UIRemoteCard>();
        Assert.Equal(CSVLoading.Instance().GetItem(int.Parse(kCard.m_kIcon.spriteName) - 100).strDesc, k.m_kType2.m_kDesc.text);

        // This click comes before full progress, and the label checks that follow show the screen
        // is still there.
        Scene.Click("m_kFullScreenCollider");
        MessageHelper.Broadcast<float>(MessageName.MN_LevelLoadedPercent, 0.457f);
        Engine.Frame();
        // 0.457 shows as 45%, not 46%, so the percentage is not rounded up, while the foreground
        // alpha takes 0.457 unchanged.
        Assert.Equal("Loading... 45%", k.m_kPercent.text);
        Assert.Equal(0.457f, k.m_kType2.m_kForeground[1].alpha);

        // A value above 1 still shows as 100%.
        MessageHelper.Broadcast<float>(MessageName.MN_LevelLoadedPercent, 1.5f);
        Engine.Frame();
        Assert.Equal("Loading... 100%", k.m_kPercent.text);
        Assert.True(k.m_kContinue.activeSelf);
        Scene.Click("m_kFullScreenCollider");
        Assert.Null(GameObject.Find("UI_LOADING_Prefab"));
    }

    [Fact]
    public void TaskLoadingWithAutoDestroyClearsItselfAtFullProgress()
    {
        UILoading k = Load(true, Game.LOADING_TYPE.Task);
        Engine.Run(0.5f);
        Assert.Null(GameObject.Find("UI_LOADING_Prefab"));
        Assert.NotNull(GameObject.Find("InitObject"));
    }

    [Fact]
    public void LoginEffectsScaleByTheLargerScreenRatioOverTheSmaller()
    {
        Screen.width = 1920;
        Screen.height = 1080;
        // 1920 / 1080 ≈ 1.7778 over 3:2 gives ≈ 1.1852, the same as 2 / 1.6875 to four places;
        // after Scene.Reset the expected scale is exactly 1.
        Assert.Equal(2.0f / 1.6875f, Scene.StartLogin(0.25f).m_kFxList.transform.localScale.x, 4);
        Scene.Reset();
        Assert.Equal(1.0f, Scene.StartLogin(0.25f).m_kFxList.transform.localScale.x);
    }
}
