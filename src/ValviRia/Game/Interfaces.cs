/*
 * Declares callbacks XLua can bind to Lua functions: one takes a GameObject, one nothing, one a
 * params object array.
 */
using UnityEngine;
using XLua;

namespace ValviRia.Game
{
   [CSharpCallLua]
   public delegate void GoLuaCallDelegate(GameObject go);
   [CSharpCallLua]
   public delegate void VoidLuaCallDelegate();
}

[CSharpCallLua]
public delegate void LuaCallWithParamObj(params object[]  param);
