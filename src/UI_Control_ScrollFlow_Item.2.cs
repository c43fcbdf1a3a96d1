using XLua;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A separate type from the other callbacks, so xLua bridges it on its own.
/// </summary>
[CSharpCallLua]
public delegate void CallLuaWithScrollFlowItem( UI_Control_ScrollFlow_Item go);
