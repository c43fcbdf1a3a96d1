using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// This attribute lets xLua bind a Lua function to this delegate type.
/// </summary>
[CSharpCallLua]
public delegate void LuaCallByGoDelegate(LuaComponent go);

/// <summary>
/// A separate type from the other callbacks, so xLua bridges it on its own.
/// </summary>
[CSharpCallLua]
public delegate void CallLuaWithScrollFlowItem( UI_Control_ScrollFlow_Item go);

/// <summary>
/// An item of a scroll-flow list; the delegates above hand it to Lua.
/// </summary>
public class UI_Control_ScrollFlow_Item : MonoBehaviour
{
}
