/*
 * On Awake, multiplies this object's scale by the larger screen-to-960×640 ratio over the smaller;
 * at 1920×1080 that is 2 / 1.6875 ≈ 1.19.
 */
using UnityEngine;

public class UILoginFxController : MonoBehaviour {
    
    
    private void _adjust()
    {
        float designWidth = 960.0f;
        float designHeight = 640.0f;

        //adjust aspect
        float whXRate = Screen.width / designWidth;
        float whYRate = Screen.height / designHeight;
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
