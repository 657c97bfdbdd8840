using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Blocks the screen with a wait mask while an awaited event is not yet reported.
/// </summary>
public class SYSMsgWaitSystem
{
    private List<int> m_kWaitEvents = new List<int>();

    /// <summary>
    /// Shows the wait mask after fDelay seconds, until nEvent is reported or fTimeout seconds pass.
    /// </summary>
    public void DisableScreenWaitForEvent(int nEvent, float fDelay, float fTimeout)
    {
        m_kWaitEvents.Add(nEvent);
        Game.Instance().StartCoroutine(ScreenWait(nEvent, fDelay, Time.time + fTimeout));
    }

    public void ReportEvent(int nEvent)
    {
        m_kWaitEvents.Remove(nEvent);
    }

    IEnumerator ScreenWait(int nEvent, float fDelay, float fEndTime)
    {
        yield return new WaitForSeconds(fDelay);

        GameObject kMask = null;
        while (m_kWaitEvents.Contains(nEvent) && Time.time < fEndTime)
        {
            if (kMask == null)
            {
                kMask = ResourceMgr.LoadUIResources("UI/UI_ScreenWait_Prefab");
            }
            yield return null;
        }

        m_kWaitEvents.Remove(nEvent);
        if (kMask != null)
        {
            Object.Destroy(kMask);
        }
    }
}
