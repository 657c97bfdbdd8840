using UnityEngine;

/// <summary>
/// The talk panel of the login screen.
/// </summary>
public class UILoginTalk : MonoBehaviour
{
    public void StartTalk()
    {
        gameObject.SetActive(true);
    }

    public void SetEndFlag(bool bEnd)
    {
        gameObject.SetActive(!bEnd);
    }
}
