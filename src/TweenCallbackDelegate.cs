/*
 * Declares a Lua-bindable tween callback and enums exposed to Lua for loop modes and easing
 * curves.
 */
using XLua;

[CSharpCallLua]
public delegate void TweenCallbackDelegate();

//循环方式
[LuaCallCSharp(GenFlag.No)]
public enum TweenLoopType
{
    Once,
    Loop,
    PingPong,
}

//tween一些情况
[LuaCallCSharp(GenFlag.No)]
public enum TweenType
{
    Line,
    EasyIn,
    EasyOut,
    EasyInOut,
    OutBack,
    ScaleBack,
}
