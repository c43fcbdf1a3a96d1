/*
 * Letterboxes the camera vertically on screens narrower than 9:16, e.g. 1080x2400 gives rate 0.45
 * and height 1920/2400 = 0.8, so the viewport spans 0.1 to 0.9.
 */
using UnityEngine;

public class ScreenSizeSet : MonoBehaviour
{

    private Camera mCamera;

    private float DefaultRate = 0.5625f;

    private void Awake()
    {
        mCamera = GetComponent<Camera>();
        var rate = (float)Screen.width / Screen.height;
        if (rate < DefaultRate)
        {
            var mDefaultH = Screen.width / DefaultRate / Screen.height;
            mCamera.rect = new Rect(0, (1 - mDefaultH) / 2, 1, mDefaultH);
        }
        else
        {
            mCamera.rect = new Rect(0, 0, 1, 1);
        }
    }
}
