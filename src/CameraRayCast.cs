using UnityEngine;
using XLua;

/// <summary>
/// When the pointer goes down, casts from mCamera through the pointer and hands the GameObject
/// hit to the Lua callback.
/// </summary>
[LuaCallCSharp(GenFlag.No)]
public class CameraRayCast : MonoBehaviour
{
    public Camera mCamera;
    private LuaFunction mHitCallBack;

    public void SetHitCallBack(LuaFunction hcb)
    {
        mHitCallBack = hcb;
    }

    void Update()
    {
        if (mCamera == null || mHitCallBack == null || !Input.GetMouseButtonDown(0))
        {
            return;
        }
        Ray ray = mCamera.ScreenPointToRay(Input.mousePosition);
        RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);
        if (hit.collider != null)
        {
            mHitCallBack.Call(hit.collider.gameObject);
        }
    }
}
