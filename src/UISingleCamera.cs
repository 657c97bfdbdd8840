using UnityEngine;

/// <summary>
/// The UI camera's object; other scripts read the camera through it.
/// </summary>
public class UISingleCamera : MonoBehaviour
{
    public Camera m_kCam;
}
