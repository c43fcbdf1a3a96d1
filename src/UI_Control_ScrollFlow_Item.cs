using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// This attribute lets xLua bind a Lua function to this delegate type.
/// </summary>
[CSharpCallLua]
public delegate void LuaCallByGoDelegate(LuaComponent go);
