/*
 * Drives a loading screen whose percent label and card art follow level-load progress broadcast
 * through MessageHelper. SetType must be called after creation: it stores the mode, forces
 * auto-destroy for the Common type, and InitUI picks a random card and resets the clock and finish
 * flag. Each frame Update combines a time-based percent with the latest reported one. Once loading
 * passes Game.LOAD_SCENE_RATIO, it asks Game to activate the scene's init objects. At 100% it
 * either ends the screen itself or waits for a tap on the full-screen collider.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class UILoading : MonoBehaviour
{
    /// <summary>
    /// Divisor for elapsed seconds in Update; at 0.0001 the time-based percent passes 1 after a
    /// tenth of a millisecond (0.05 s gives 500), so the shown value is, in effect, the reported
    /// percent.
    /// </summary>
    private float m_fBaseTime = 0.0001f;
    public GameObject m_kFullScreenCollider;
    public GameObject m_kContinue;
    public UILabel m_kPercent;
    public UILoadingType2 m_kType2;
    public GameObject m_kPanel3;
    public GameObject m_kObjContinue;
    public GameObject m_kObjPanelSP;
    public GameObject m_kObjBgCity;
    public GameObject m_kObjBgBroder;
    public GameObject m_kFx01;
    public GameObject m_kFx02;
    public GameObject m_kFx03;

    /// <summary>
    /// When false, the finished screen shows the continue button and closes only through onClose;
    /// SetType forces it true for the Common type.
    /// </summary>
    private bool m_bAutoDestroy;
    private int m_nType;
    private bool bAniFinish;
 
    private float m_fStartTime;
    private bool m_bFinish;

    private float m_fRealLoadingPercent;

    // Use this for initialization
    void Awake()
    {
        MessageHelper.AddListener<float>(MessageName.MN_LevelLoadedPercent, OnMSGLevelLoadedPercent);
        Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.HideNavigationbar);
    }

    void Start()
    {
        UIEventListener.Get(m_kFullScreenCollider).onClick += onClose;
    }

    void OnDestroy()
    {
        // Activation also runs on teardown, covering a screen destroyed before Update's activation
        // branches ran.
        Game.Instance().ActivateSceneInitObject();

        MessageHelper.RemoveListener<float>(MessageName.MN_LevelLoadedPercent, OnMSGLevelLoadedPercent);
        Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.ShowNavigationbar);
    }

    // Update is called once per frame
    void Update()
    {
        if (m_bFinish == false)
        {
            float fTime = Mathf.Abs(Time.time - m_fStartTime);
            float fPercent = fTime / m_fBaseTime;
            float fFinalPercent = 0.0f;

            // Completion needs both a reported percent of about 1 and the time percent past 1;
            // Approximately tolerates tiny float error in the reported value.
            if (true == Mathf.Approximately(1.0f, m_fRealLoadingPercent) && fPercent > 1.0f)
            {
                //知道到100%走的
                fFinalPercent = 1.0f;

                m_bFinish = true;

                if (false == m_bAutoDestroy)
                {
                    // show continue button
                    m_kContinue.SetActive(true);
                }

                // The Common type closes itself through the LoadingFinish sequence instead of
                // waiting for input.
                if (m_nType == (int)Game.LOADING_TYPE.Common)
                {
                    m_kFx02.SetActive(false);
                    StartCoroutine("LoadingFinish");

                    Game.Instance().ActivateSceneInitObject();
                }
            }
            else if (m_fRealLoadingPercent >= (1.0f * Game.LOAD_SCENE_RATIO) && fPercent > 1.0f)
            {
                if (m_nType != (int)Game.LOADING_TYPE.Task)
                {
                    // Non-Task screens wait 1.5 s (SetAniFinish) before activating the scene; until
                    // then the real percent holds.
                    fFinalPercent = m_fRealLoadingPercent;
                    if (true == bAniFinish)
                    {
                        Game.Instance().ActivateSceneInitObject();
                    }
                }
                else
                {
                    fFinalPercent = m_fRealLoadingPercent;
                    Game.Instance().ActivateSceneInitObject();
                }
            }
            else if (fPercent > m_fRealLoadingPercent)
            {
                // Together with the next branch this shows the smaller of time percent and
                // reported percent: with a reported 0.4 still under Game.LOAD_SCENE_RATIO and a
                // time percent of 500, 0.4 is shown.
                fFinalPercent = m_fRealLoadingPercent;
            }
            else
            {
                fFinalPercent = fPercent;
            }

            // Truncates rather than rounds: 0.999 prints as 99%.
            m_kPercent.text = "Loading... " + ((int)(fFinalPercent * 100.0f)).ToString() + "%";
            m_kType2.SetPercent(fFinalPercent);
        }
        else
        {
            if (m_bAutoDestroy == true)
            {
                // An auto-destroying Task screen asks Game to clear the loading object on every
                // frame after finishing.
                if (m_nType == (int)Game.LOADING_TYPE.Task)
                {
                    Game.Instance().ClearLoadingObject();
                    
                }
            }
        }
    }

    /// <summary>
    /// Outro for the Common type: hides the city background and percent, plays effects and the
    /// border animation, then clears the screen about 1.0 s after starting (0.3 + 0.2 + 0.5).
    /// </summary>
    IEnumerator LoadingFinish()
    {
        yield return new WaitForSeconds(0.3f);
        m_kObjBgCity.SetActive(false);

        m_kPercent.gameObject.SetActive(false);
        m_kFx03.SetActive(true);

        yield return new WaitForSeconds(0.2f);

        ResourceMgr.ReplayAnimationForwards(m_kObjBgBroder, 1.2f);

        yield return new WaitForSeconds(0.5f);

        Game.Instance().ClearLoadingObject();
    }

    private void OnMSGLevelLoadedPercent(float fPercent)
    {
        // Values above 1 are capped; values below 0 pass through unchanged.
        if (fPercent > 1)
        {
            m_fRealLoadingPercent = 1.0f;
        }
        else
        {
            m_fRealLoadingPercent = fPercent;
        }
    }


    void InitUI()
    {
        // Counts consecutive CSVLoading rows from id 1 until the first missing one; with rows 1 to
        // 5 the loop ends at 6 and the decrement leaves 5.
        int nLoadingId = 1;
        for (int i = 1; ; i++)
        {
            if (null == CSVLoading.Instance().GetItem(i))
            {
                break;
            }

            ++nLoadingId;
        }

        --nLoadingId;

        System.Random rand = new System.Random();
        // The upper bound is exclusive, so the pick spans 1 to the row count inclusive.
        int nRanNum = rand.Next(1, nLoadingId + 1);

        m_kType2.Show(nRanNum);
        m_kType2.SetPercent(0.0f);
        m_kType2.gameObject.SetActive(true);

        if (m_nType == (int)Game.LOADING_TYPE.Task)//任务的
        {
            m_kPercent.gameObject.SetActive(true);

            m_kObjPanelSP.SetActive(false);
            m_kPanel3.SetActive(true);
        }
        else if (m_nType == (int)Game.LOADING_TYPE.Common)
        {
            ShowFx();

            m_kObjPanelSP.SetActive(true);
            m_kType2.gameObject.SetActive(false);

            m_kContinue.SetActive(false);

            m_kPercent.gameObject.SetActive(true);
            m_kPercent.gameObject.transform.localPosition = new Vector3(0.0f, 12.0f, -15.0f);

            // Starts the 1.5 s wait that lets Update activate the scene for this type.
            Invoke("SetAniFinish", 1.5f);
        }

        m_fStartTime = Time.time;
        m_bFinish = false;
    }

    void ShowFx()
    {
        m_kFx02.SetActive(true);
    }

    void SetAniFinish()
    {
        bAniFinish = true;
    }

    void onClose(GameObject kGo)
    {
        if (m_bFinish)
        {
            // Cleared first so repeated taps cannot clear the loading object twice.
            m_bFinish = false;

            Game.Instance().ClearLoadingObject();
        }
    }

    public void EnableAutoDestroy()
    {
        if (!m_bAutoDestroy)
        {
            m_bAutoDestroy = true;
        }
    }

    public void SetType(int nType = 0)
    {
        m_nType = nType;
        if (m_nType == (int)Game.LOADING_TYPE.Common)
        {
            //统一的切换  我们是1
            m_bAutoDestroy = true;
        }

        InitUI();
    }
}
