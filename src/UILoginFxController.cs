using UnityEngine;

/// <summary>
/// Scales the login effects on Awake to fill screens whose aspect differs from the 960x640 design.
/// </summary>
public class UILoginFxController : MonoBehaviour {
    
    
    private void _adjust()
    {
        float designWidth = 960.0f;
        float designHeight = 640.0f;


        float currentAspect = (float)Screen.width / (float)Screen.height;
        float designAspect = designWidth / designHeight;
        // These aspect values are computed but not used by the scaling below.
        float localScale = currentAspect > designAspect ? currentAspect : 1.0f;

        //adjust aspect
        float whXRate = (float)Screen.width / 960.0f;
        float whYRate = (float)Screen.height / 640.0f;
        // Multiplies by the larger axis ratio over the smaller, so the result is always >= 1.
        // Example: 1920x1080 gives 2.0/1.6875, about 1.185.
        if( whYRate > whXRate )
        {
            this.transform.localScale *= (whYRate / whXRate);
        }
        else
        {
            this.transform.localScale *= (whXRate / whYRate);
        }
        
    }
    
    
    void Awake()
	{
        
        _adjust();
	}
}
